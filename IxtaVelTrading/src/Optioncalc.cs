/*
 * Prices call and put options and their Greeks. CalculateOptionPrice copies its arguments into the
 * public fields and runs ActualCalculation, the closed-form model, which handles a zero and a
 * non-zero dividend yield separately. When the method is 0 and there are days left, it then runs
 * ActualBinomialCalculation, which replaces only the theoretical call and put prices. Infinite or
 * NaN results are reset to 0, and the results are returned as 13 strings. All state lives in
 * instance fields, so calls on one instance overwrite each other's inputs and results.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Resources;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;


/// <summary>
/// Each result also stays in the public fields after a call, so it can be read there as well as
/// from the returned array.
/// </summary>
public class OptionCalc
{
   /// <summary>
   /// Rate, volatility and dividend inputs are percentages and are divided by this value. Vega and
   /// rho are divided by it as well, giving the change per one percentage point.
   /// </summary>
   private const double HUNDRED_FLOAT = 100.0;
    
	/// <summary>
	/// Interest rate, volatility and dividend are percentages, and days are calendar days.
	/// pnCallOrPut 0 picks the call and 1 picks the put for the market price slot. A steps value of
	/// 0 means twice the days to expiry in the binomial tree.
	/// </summary>
	public String[] CalculateOptionPrice(double pnIndexPrice, double pnStrikePrice, double pnInterestRate, double pnDaysUntilExpiry, double pnVolatility, double pnDividend, int pnCallOrPut, int pnAmericanOrEuropean, int steps = 0)
    {
        m_nIndexPrice = pnIndexPrice;
        m_nStrikePrice = pnStrikePrice;
        m_nInterestRate = pnInterestRate;
        m_nDaysUntilExpiration = pnDaysUntilExpiry;
        m_nDividentYield = pnDividend;
        m_nMethod = pnAmericanOrEuropean;
        
        m_pVolatility = pnVolatility.ToString();
        // m_bAmerican is true exactly when the method is 0. That is the same condition that starts
        // the binomial run below, so the binomial tree always runs with early exercise here.
        m_bAmerican = pnAmericanOrEuropean == 0;
        m_nOption = pnCallOrPut;

        ActualCalculation();

        // The binomial run overwrites only the theoretical call and put prices; all Greeks stay as
        // the closed-form values. Skipping it at zero days avoids a zero step count, which would
        // divide by zero when computing the time per step.
        if (m_nMethod == 0 && m_nDaysUntilExpiration > 0)
            ActualBinomialCalculation(steps);

        // Slots 0 to 11 hold call/put pairs for price, delta, gamma, theta, vega and rho, in that
        // order. Slot 12 holds the market price.
        String[] saRetValues = new String[13];
        
        // Any value whose text, uppercased, reads INFINITY or NAN is reset to 0, so the returned
        // strings always hold a finite number for these twelve values.
        if (m_nTheoCall.ToString().ToUpper() == "INFINITY" || m_nTheoCall.ToString().ToUpper() == "NAN")
            m_nTheoCall = 0;

        if (m_nTheoPut.ToString().ToUpper() == "INFINITY" || m_nTheoPut.ToString().ToUpper() == "NAN")
            m_nTheoPut = 0;

        if (m_nDeltaCall.ToString().ToUpper() == "INFINITY" || m_nDeltaCall.ToString().ToUpper() == "NAN")
            m_nDeltaCall = 0;

        if (m_nDeltaPut.ToString().ToUpper() == "INFINITY" || m_nDeltaPut.ToString().ToUpper() == "NAN")
            m_nDeltaPut = 0;

        if (m_nGammaCall.ToString().ToUpper() == "INFINITY" || m_nGammaCall.ToString().ToUpper() == "NAN")
            m_nGammaCall = 0;

        if (m_nGammaPut.ToString().ToUpper() == "INFINITY" || m_nGammaPut.ToString().ToUpper() == "NAN")
            m_nGammaPut = 0;

        if (m_nThetaCall.ToString().ToUpper() == "INFINITY" || m_nThetaCall.ToString().ToUpper() == "NAN")
            m_nThetaCall = 0;

        if (m_nThetaPut.ToString().ToUpper() == "INFINITY" || m_nThetaPut.ToString().ToUpper() == "NAN")
            m_nThetaPut = 0;

        if (m_nVegaCall.ToString().ToUpper() == "INFINITY" || m_nVegaCall.ToString().ToUpper() == "NAN")
            m_nVegaCall = 0;

        if (m_nVegaPut.ToString().ToUpper() == "INFINITY" || m_nVegaPut.ToString().ToUpper() == "NAN")
            m_nVegaPut = 0;

        if (m_nRhoCall.ToString().ToUpper() == "INFINITY" || m_nRhoCall.ToString().ToUpper() == "NAN")
            m_nRhoCall = 0;

        if (m_nRhoPut.ToString().ToUpper() == "INFINITY" || m_nRhoPut.ToString().ToUpper() == "NAN")
            m_nRhoPut = 0;

        saRetValues[0] = m_nTheoCall.ToString();
        saRetValues[1] = m_nTheoPut.ToString();
        saRetValues[2] = m_nDeltaCall.ToString();
        saRetValues[3] = m_nDeltaPut.ToString();
        saRetValues[4] = m_nGammaCall.ToString();
        saRetValues[5] = m_nGammaPut.ToString();
        saRetValues[6] = m_nThetaCall.ToString();
        saRetValues[7] = m_nThetaPut.ToString();
        saRetValues[8] = m_nVegaCall.ToString();
        saRetValues[9] = m_nVegaPut.ToString();
        saRetValues[10] = m_nRhoCall.ToString();
        saRetValues[11] = m_nRhoPut.ToString();
        
        // This price comes from ActualCalculation: the rounded closed-form price, or the intrinsic
        // value at expiry. It never comes from the binomial tree and is not checked for NaN or
        // infinity.
        saRetValues[12] = m_nActualMarketPrice.ToString();

        return saRetValues;
    }

    /// <summary>
    /// Reads its inputs from the fields and writes price, delta, gamma, theta, vega and rho for
    /// both call and put back into fields. Everything except gamma at expiry is rounded to four
    /// decimals.
    /// </summary>
    public void ActualCalculation()
    {
        string a;
        string b;
        double pnIndexPrice = m_nIndexPrice;
        double pnStrikePrice = m_nStrikePrice;
        double pnVolatility;        
        double pnInterestRate = m_nInterestRate / HUNDRED_FLOAT;
        // Days become years on a 365-day basis; for example, 30 days gives about 0.0822.
        double pnTime = m_nDaysUntilExpiration / 365;
        
        pnVolatility = System.Convert.ToDouble(m_pVolatility) / HUNDRED_FLOAT;

        // The discount factor e^(-rT). With a 10 percent rate and T = 0.5, it is e^(-0.05), about
        // 0.9512.
        double temp = Math.Exp(-pnInterestRate * pnTime);

        //Calculate the common variables...
        double x = Math.Log(pnIndexPrice / pnStrikePrice);
        // y is the variance (volatility squared), and z, on the next line, is the square root of
        // time in years.
        double y = Math.Pow(pnVolatility, 2);
        double z = Math.Pow(pnTime, 0.5);

        // Convert.ToInt32 rounds to the nearest whole number, with halves going to even. So 0.4
        // days and 0.5 days both take this expiry branch, while 0.6 days does not.
        if (System.Convert.ToInt32(m_nDaysUntilExpiration) == 0)
        {
            m_nGammaCall = 0;
            m_nGammaPut = 0;
            m_nThetaCall = 0;
            m_nThetaPut = 0;
            m_nVegaCall = 0;
            m_nVegaPut = 0;
            m_nRhoCall = 0;
            m_nRhoPut = 0;
            // At expiry only intrinsic value is left. For an index of 105 and a strike of 100, the
            // call is worth 5 with delta 1 and the put is worth 0. Equal prices fall into this
            // call-side branch.
            if (m_nIndexPrice >= m_nStrikePrice)
            {
                m_nDeltaCall = 1;
                m_nDeltaPut = 0;
                m_nTheoCall = m_nIndexPrice - m_nStrikePrice;
                m_nTheoPut = 0;
            }
            else
            {
                m_nDeltaCall = 0;
                m_nDeltaPut = -1;
                m_nTheoCall = 0;
                m_nTheoPut = m_nStrikePrice - m_nIndexPrice;
            }
            // In the expiry branch the market price follows the option type whatever m_bCalcImpVol
            // says. A type other than 0 or 1 leaves the previous value.
            if (m_nOption == 0)
            {
                m_nActualMarketPrice = m_nTheoCall;
            }
            if (m_nOption == 1)
            {
                m_nActualMarketPrice = m_nTheoPut;
            }
        }
        else
        {
            // A zero dividend yield uses the plain formula; otherwise the continuous-yield form is
            // used, with the spot price scaled by e^(-qT).
            if (m_nDividentYield == 0)
            {
                // Example: spot 100, strike 100, rate 0.10, volatility 0.20 and T = 0.5 give x = 0
                // and a numerator of (0.10 + 0.02) × 0.5 = 0.06. With σ√T = 0.1414, d1 ≈ 0.4243
                // and d2 ≈ 0.2828.
                double d1 = (x + (pnInterestRate + (y / 2)) * pnTime) / (pnVolatility * z);
                double d2 = d1 - (pnVolatility * z);
                double Nd1 = StdNormal(d1);
                double Nd2 = StdNormal(d2);
                // mNd1 holds N(-d2) and mNd2 holds N(-d1). The put line uses them in that order:
                // K·e^(-rT)·N(-d2) − S·N(-d1).
                double mNd1 = StdNormal(-1 * d2);
                double mNd2 = StdNormal(-1 * d1);
                double theor_c = ((pnIndexPrice) * Nd1) - (pnStrikePrice * (temp) * Nd2);
                double theor_p = (pnStrikePrice * (temp) * mNd1) - ((pnIndexPrice) * mNd2);

                // Formatting to "0.0000" and parsing back rounds to four decimals. Both steps use
                // the current culture, so the decimal separator matches.
                a = theor_c.ToString("0.0000");
                b = theor_p.ToString("0.0000");
                
                m_nCall = System.Convert.ToDouble(a);
                m_nPut = System.Convert.ToDouble(b);

                double nDetaCall = Nd1;
                double nDeltaPut = Nd1 - 1;

                a = nDetaCall.ToString("0.0000");
                b = nDeltaPut.ToString("0.0000");
                
                m_nDeltaCall = System.Convert.ToDouble(a);
                m_nDeltaPut = System.Convert.ToDouble(b);

                // The normal density of d1 is computed inline with the constant 3.14285714 for pi,
                // instead of through NormalDensityFunction.
                double nd1 = (Math.Exp((-Math.Pow(d1, 2)) / 2)) / (Math.Sqrt((2 * 3.14285714)));

                // Gamma does not depend on call or put, so both fields get the same value.
                m_nGammaCall = nd1 / (pnIndexPrice * pnVolatility * z);

                m_nGammaPut = nd1 / (pnIndexPrice * pnVolatility * z);

                a = m_nGammaCall.ToString("0.0000");
                b = m_nGammaPut.ToString("0.0000");

                m_nGammaCall = System.Convert.ToDouble(a);
                m_nGammaPut = System.Convert.ToDouble(b);

                // Dividing by 365 turns the yearly theta into a per-calendar-day figure.
                m_nThetaCall = ((-(pnIndexPrice * nd1 * pnVolatility) / (2.0 * z)) - (pnInterestRate * pnStrikePrice * (temp) * Nd2)) / 365;
                m_nThetaPut = ((-(pnIndexPrice * nd1 * pnVolatility) / (2.0 * z)) + (pnInterestRate * pnStrikePrice * (temp) * (1 - Nd2))) / 365;      
              
                a = m_nThetaCall.ToString("0.0000");
                b = m_nThetaPut.ToString("0.0000");

                m_nThetaCall = System.Convert.ToDouble(a);
                m_nThetaPut = System.Convert.ToDouble(b);

                // Vega is the same for call and put; the division by 100 below gives the change
                // per one volatility point.
                double dVegaCall =(( pnIndexPrice * nd1 * z)) ;
                double dVegaPut = ((pnIndexPrice * nd1 * z)) ;

                dVegaCall = dVegaCall / HUNDRED_FLOAT;
                a = dVegaCall.ToString("0.0000");

                dVegaPut = dVegaPut / HUNDRED_FLOAT;
                b = dVegaPut.ToString("0.0000");

                m_nVegaCall = System.Convert.ToDouble(a);
                m_nVegaPut = System.Convert.ToDouble(b);

                // Rho is divided by 100 to give the change per one percentage point of the
                // interest rate.
                double nRhoCall = (pnStrikePrice * (temp) * pnTime * Nd2);
                double nRhoPut = -(pnStrikePrice * (temp) * pnTime * mNd1);

                nRhoCall = nRhoCall / HUNDRED_FLOAT;
                a = nRhoCall.ToString("0.0000");

                nRhoPut = nRhoPut / HUNDRED_FLOAT;
                b = nRhoPut.ToString("0.0000");
                
                m_nRhoCall = System.Convert.ToDouble(a);
                m_nRhoPut = System.Convert.ToDouble(b);
                m_nTheoCall = m_nCall;
                m_nTheoPut = m_nPut;
            }
            else
            {
                // q is the dividend yield as a fraction. temp1 = e^(-qT), and temp3 is the spot
                // price discounted by it, which stands in for the spot price in every formula
                // below.
                double pnDividendYield = m_nDividentYield / HUNDRED_FLOAT;

                double temp1 = Math.Exp((-pnDividendYield) * pnTime);
                double temp3 = pnIndexPrice * temp1;
               
                double d1 = (x + (pnInterestRate - pnDividendYield + (y / 2)) * pnTime) / pnVolatility / z;
                double d2 = d1 - pnVolatility * z;
                double Nd1 = StdNormal(d1);
                double Nd2 = StdNormal(d2);

                double theor_c = temp3 * Nd1 - pnStrikePrice * temp * Nd2;
                // 1 − N(d2) and 1 − N(d1) equal N(-d2) and N(-d1), so this is the put counterpart
                // of the call line above.
                double theor_p = pnStrikePrice * temp * (1 - Nd2) - temp3 * (1 - Nd1);

                a = theor_c.ToString("0.0000");
                b = theor_p.ToString("0.0000");
                
                m_nCall = System.Convert.ToDouble(a);
                m_nPut = System.Convert.ToDouble(b);


                double nDeltaCall = temp1 * Nd1;
                // The put delta is e^(-qT)·(N(d1) − 1), written as the call delta minus e^(-qT).
                double nDeltaPut = nDeltaCall - temp1;

                a = nDeltaCall.ToString("0.0000");
                b = nDeltaPut.ToString("0.0000");
                
                m_nDeltaCall = System.Convert.ToDouble(a);
                m_nDeltaPut = System.Convert.ToDouble(b);

                double nd1 = (Math.Exp((-Math.Pow(d1, 2)) / 2)) / (Math.Sqrt((2 * 3.14285714)));

                m_nGammaCall = nd1 * temp1 / (pnIndexPrice * pnVolatility * z);
                m_nGammaPut = nd1 * temp1 / (pnIndexPrice * pnVolatility * z);

                a = m_nGammaCall.ToString("0.0000");
                b = m_nGammaPut.ToString("0.0000");
                
                m_nGammaCall = System.Convert.ToDouble(a);
                m_nGammaPut = System.Convert.ToDouble(b);

                double dmVegaCall = temp3 * z * nd1;
                double dmVegaPut = temp3 * z * nd1;

                dmVegaCall = dmVegaCall / HUNDRED_FLOAT;
                a = dmVegaCall.ToString("0.0000");

                dmVegaPut = dmVegaPut / HUNDRED_FLOAT;
                b = dmVegaPut.ToString("0.0000");
                
                m_nVegaCall = System.Convert.ToDouble(a);
                m_nVegaPut = System.Convert.ToDouble(b);


                m_nThetaCall = (-(temp3 * nd1 * pnVolatility) / 2 / z + pnDividendYield * temp3 * Nd1 - pnInterestRate * pnStrikePrice * temp * Nd2) / 365;
                m_nThetaPut = (-(temp3 * nd1 * pnVolatility) / 2 / z - pnDividendYield * temp3 * (1 - Nd1) + pnInterestRate * pnStrikePrice * temp * (1 - Nd2)) / 365;

                a = m_nThetaCall.ToString("0.0000");
                b = m_nThetaPut.ToString("0.0000");
                
                m_nThetaCall = System.Convert.ToDouble(a);
                m_nThetaPut = System.Convert.ToDouble(b);

                double nRhoCall =  pnStrikePrice * pnTime * temp * Nd2;
                double nRhoPut = -pnStrikePrice * pnTime * temp * (1 - Nd2);

                nRhoCall = nRhoCall / HUNDRED_FLOAT;
                a = nRhoCall.ToString("0.0000");

                nRhoPut = nRhoPut / HUNDRED_FLOAT;
                b = nRhoPut.ToString("0.0000");
                
                m_nRhoCall = System.Convert.ToDouble(a);
                m_nRhoPut = System.Convert.ToDouble(b);
                m_nTheoCall = m_nCall;
                m_nTheoPut = m_nPut;
            }

            // Outside expiry the market price is updated only while m_bCalcImpVol is true. When it
            // is false, the previous value stays.
            if (m_bCalcImpVol)
            {
                if (m_nOption == 0)
                {
                    m_nActualMarketPrice = m_nCall;
                }

                if (m_nOption == 1)
                {
                    m_nActualMarketPrice = m_nPut;
                }
            }
        }
    }

    /*
     * Description:This procedure calculates the actual theoretical call and put prices.  The procedure uses binomial calculations to
     * determine the values that will be returned.
     */
    public void ActualBinomialCalculation(int steps)
    {
         //Compute Expire times

         double nTime = m_nDaysUntilExpiration / 365;

         // Convert.ToInt16 rounds the day-based default to a whole number, so 30 days gives 60
         // steps. The tree needs nSteps + 1 leaf slots, so more than 3999 steps overruns the
         // 4000-element arrays.
         short nSteps = Convert.ToInt16(steps == 0 ? m_nDaysUntilExpiration * 2 : steps);
                    

         //Precompute values

         double[] afCallValues = new double[4000];
         double[] afPutValues = new double[4000];

         double pnvD, pnuD, pnProb;
         // Nodes grow at the rate minus the dividend yield, while discounting on the line below
         // uses the interest rate alone.
         double pnR = m_nInterestRate / HUNDRED_FLOAT - m_nDividentYield / HUNDRED_FLOAT;  //	Riskless simple interest rate.
         double pnInterestRate = (m_nInterestRate / 100);
         double pnIndexPrice = m_nIndexPrice;
         double pnStrikePrice = m_nStrikePrice;
         double pnVolatility = System.Convert.ToDouble(m_pVolatility) / HUNDRED_FLOAT;
         short nOption = 1;
         double pnExpire = nTime;
         int deltaCtr;

         double nDeltaT, nCstar, nDiscountFactor;

         // pnvD is the up factor e^(σ√Δt) and pnuD is its inverse, the down factor. For σ = 0.2,
         // Δt = 0.01 and a growth rate of 0.10, the factors are about 1.0202 and 0.9802. pnProb is
         // then (1.0010 − 0.9802) / 0.0400, about 0.52.
         nDeltaT = pnExpire / nSteps;	// The change in time per step.
         pnvD = Math.Exp(pnVolatility * Math.Pow(nDeltaT, 0.5));
         pnuD = 1 / pnvD;
         pnProb = (Math.Exp(pnR * nDeltaT) - pnuD) / (pnvD - pnuD);
         nDiscountFactor = Math.Exp(-pnInterestRate * nDeltaT);

         //Set the First Nuth arrays

         double OptVal;
         // Leaf i has i up-moves, so its price is S·u^i·d^(n−i). nOption is fixed at 1, so OptVal
         // is the price minus the strike; the call keeps its positive part and the put the
         // negative part.
         for (deltaCtr = 0; deltaCtr <= nSteps; deltaCtr++)
         {
             OptVal = nOption * (pnIndexPrice * Math.Pow(pnvD, deltaCtr) * Math.Pow(pnuD, (nSteps - deltaCtr)) - pnStrikePrice);
             afCallValues[deltaCtr] = Math.Max(0, OptVal);
             afPutValues[deltaCtr] = Math.Max(0, -1 * OptVal);
         }

         // Backward induction works level by level, overwriting the arrays in place. Running j
         // upward matters: node j reads slot j + 1 before that slot is rewritten for the current
         // level.
         for (deltaCtr = nSteps - 1; deltaCtr >= 0; deltaCtr--)
         {
             short j;
             for (j = 0; j <= deltaCtr; j++)
             {

                 // The early-exercise check is driven by m_bAmerican, which the method argument
                 // sets: method 0 is American.
                 if (!m_bAmerican)
                 {
                     // This branch has no early exercise. It is reached only when
                     // ActualBinomialCalculation is called directly with m_bAmerican false.
                     afCallValues[j] = ((pnProb * afCallValues[j + 1]) + ((1 - pnProb) * afCallValues[j])) * nDiscountFactor;

                     afPutValues[j] = ((pnProb * afPutValues[j + 1]) + ((1 - pnProb) * afPutValues[j])) * nDiscountFactor;

                 }
                 else
                 {
                     // nCstar is the immediate exercise value at node j of level deltaCtr. Because
                     // j ≤ deltaCtr, Math.Abs(j − deltaCtr) is just the number of down-moves. The
                     // put compares against the negated value, K − S.
                     nCstar = nOption * (pnIndexPrice * Math.Pow(pnvD, j) * Math.Pow(pnuD, Math.Abs(j - deltaCtr)) - pnStrikePrice);
                     double pnCurrentCallValue = ((pnProb * afCallValues[j + 1]) + ((1 - pnProb) * afCallValues[j])) * nDiscountFactor;

                     double pnCurrentPutValue = ((pnProb * afPutValues[j + 1]) + ((1 - pnProb) * afPutValues[j])) * nDiscountFactor;
                     afCallValues[j] = Math.Max(nCstar, pnCurrentCallValue);
                     afPutValues[j] = Math.Max(nCstar * -1, pnCurrentPutValue);

                 }
             }

         }
         // After the loop, slot 0 holds the value at the root of the tree, which becomes the
         // theoretical price.
         m_nCall = afCallValues[0];
         m_nPut = afPutValues[0];
         m_nTheoCall = m_nCall;
         m_nTheoPut = m_nPut;

         if (!double.IsInfinity(m_nCall))
             m_nCall = 0;

         if (!double.IsInfinity(m_nPut))
             m_nPut = 0;

    }

    /// <summary>
    /// Cumulative standard normal distribution. Between −7 and 7 it uses a polynomial in t = 1/(1 +
    /// 0.2316419·|x|) times the density. Below −7 it uses the tail form density/√(1 + x²), and
    /// above 7 it uses symmetry, 1 − N(−x).
    /// </summary>
    public double StdNormal(double nX)
    {
        double nStdNormal;

        if (nX < -7.0) nStdNormal = NormalDensityFunction(nX) / Math.Sqrt(1 + nX * nX);
        else if (nX > 7.0) nStdNormal = 1.0 - StdNormal(-nX);
        else
        {
            nStdNormal = 0.2316419;
            double[] B = { 0.31938153, -0.356563782, 1.7814477937, -1.8212255978, 1.330274429 };

            nStdNormal = 1.0 / (1.0 + nStdNormal * Math.Abs(nX));
            nStdNormal = 1.0 - (NormalDensityFunction(nX) * (nStdNormal * (B[0] + nStdNormal * (B[1] + nStdNormal * (B[2] + nStdNormal * (B[3] + nStdNormal * B[4]))))));

            // The polynomial gives the value for |x|, so non-positive inputs are reflected. At x =
            // 0, t = 1, the B terms sum to about 1.2533, and the result is 0.5.
            if (nX <= 0.0) nStdNormal = 1.0 - nStdNormal;
        }
        return nStdNormal;
    }

    /// <summary>
    /// The standard normal density; at 0 it returns 0.39894228040133 and it falls off symmetrically
    /// on both sides.
    /// </summary>
    public static double NormalDensityFunction(double nVal)
    {
        double dFunction;
        dFunction = 0.39894228040133 * Math.Exp(-nVal * nVal / 2);

        return dFunction;
    }



    /// <summary>
    /// Inputs and results are public fields shared by all methods. CalculateOptionPrice sets the
    /// inputs, and the calculation methods read and overwrite the rest.
    /// </summary>
    public double m_nIndexPrice = 0;
    public double m_nStrikePrice = 0;
    public double m_nInterestRate = 0;
    public double m_nDaysUntilExpiration = 0;
    public double m_nDividentYield = 0;

    //	Method:  0 American, 1 European.
    public int m_nMethod = 0;
    /// <summary>
    /// These hold the rounded closed-form prices, or the binomial root values after a binomial run.
    /// </summary>
    public double m_nCall = 0;
    public double m_nPut = 0;
    public string m_pVolatility = "";
    public double m_nDeltaCall = 0;
    public double m_nDeltaPut = 0;
    public double m_nGammaCall = 0;
    public double m_nGammaPut = 0;
    public double m_nThetaCall = 0;
    public double m_nThetaPut = 0;
    public double m_nVegaCall = 0;
    public double m_nVegaPut = 0;
    public double m_nRhoCall = 0;
    public double m_nRhoPut = 0;
    public double m_nActualMarketPrice = 0;
    public double m_nTheoCall = 0;
    public double m_nTheoPut = 0;
    /// <summary>
    /// 0 selects the call and 1 the put when setting m_nActualMarketPrice.
    /// </summary>
    public int m_nOption = 0;

    /// <summary>
    /// When false, the closed-form branch leaves m_nActualMarketPrice unchanged outside expiry.
    /// </summary>
    public bool m_bCalcImpVol = true;

    /// <summary>
    /// Switches the binomial backward step between early exercise (true) and plain discounting
    /// (false).
    /// </summary>
    public bool m_bAmerican = false;
    public bool m_bUseIndex = true;
}
