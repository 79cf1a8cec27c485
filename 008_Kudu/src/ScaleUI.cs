using System;

namespace Kudu
{
    /// <summary>
    /// Turns WPF's device-independent units (1/96 inch) into the screen's pixels, for the native
    /// calls that take pixels.
    /// </summary>
    public static class ScaleUI
    {
        private static double mScaleX;
        private static double mScaleY;

        public static double UpScaleX(double value)
        {
            ReadScale();
            return value * mScaleX;
        }

        public static double UpScaleY(double value)
        {
            ReadScale();
            return value * mScaleY;
        }

        private static void ReadScale()
        {
            if (mScaleX == 0)
            {
                using (System.Drawing.Graphics screen = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                {
                    mScaleX = screen.DpiX / 96.0;
                    mScaleY = screen.DpiY / 96.0;
                }
            }
        }
    }
}
