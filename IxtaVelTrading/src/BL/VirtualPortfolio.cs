/*
 * Keeps a collection of virtual portfolio items and a cached margin total. Each add, remove or
 * clear recomputes TotalAmount and then raises VirtualPortfolioChanged. Per-exchange totals are
 * summed on demand.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace IxtaVel.Trading.BL
{
  public class VirtualPortfolio {
    /// <summary>
    /// The flag is true only for a single-item removal; clearing everything passes false.
    /// </summary>
    public delegate void OnVirtualPortfolioChanged(bool singleItemRemoved);
    public event OnVirtualPortfolioChanged VirtualPortfolioChanged;

    public VirtualPortfolio()
    {
      this.VirtualTradedScrips = new ObservableCollection<VirtualPortfolioItem>();
      this.TotalAmount = 0d;
    }

    public ObservableCollection<VirtualPortfolioItem> VirtualTradedScrips { get; private set; }
    public double TotalAmount { get; private set; }

    public void AddPortfolioItem(VirtualPortfolioItem itemTobeAdded)
    {
      this.VirtualTradedScrips.Add(itemTobeAdded);
      UpdateTotal();

      // Invoke the event
      if (this.VirtualPortfolioChanged != null)
        this.VirtualPortfolioChanged(false);
    }

    public void RemovePortfolioItem(VirtualPortfolioItem itemTobeRemoved)
    {
      // If the item is absent, nothing is removed but the total is still recomputed and the event
      // still fires.
      this.VirtualTradedScrips.Remove(itemTobeRemoved);
      UpdateTotal();

      // Invoke the event
      if (this.VirtualPortfolioChanged != null)
        this.VirtualPortfolioChanged(true);
    }

    public void RemoveAll()
    {
      this.VirtualTradedScrips.Clear();
      UpdateTotal();

      // Invoke the event
      if (this.VirtualPortfolioChanged != null)
        this.VirtualPortfolioChanged(false);
    }

    /// <summary>
    /// The amount the portfolio's orders on the exchange would take: the virtual utilization of
    /// that exchange's funds.
    /// </summary>
    public double GetTotalAmount(string strExchange)
    {
      // Exchange names must match exactly, case included; no match gives 0.
      return VirtualTradedScrips.Where(a => a.Exchange == strExchange).Sum(a => a.MarginAmount);
    }

    private void UpdateTotal()
    {
      // Summed over the whole collection each time, so an empty portfolio yields 0.
      TotalAmount = VirtualTradedScrips.Sum(a => a.MarginAmount);
    }
  }
}
