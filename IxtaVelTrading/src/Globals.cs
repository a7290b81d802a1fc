/*
 * Holds program-wide statics: a default screen size of 1280 by 1024 and one shared Random
 * instance.
 */
using System.Linq.Expressions;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Documents;using System.Threading;

namespace IxtaVel.Trading
{
    public class Globals
    {
        public Globals()
        {
        }

        public static double ScreenWidth = 1280;
        public static double ScreenHeight = 1024;

        public static Random Random = new Random();
    }
}
