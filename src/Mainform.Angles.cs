/*
 * Converts between degrees and radians and turns a radian angle into a compass bearing, so that
 * -90 degrees becomes 270.
 */
using System;

namespace solbeNo {
    public partial class Mainform : System.Windows.Forms.Form
    {
        public double DegreeToRadian(double degree)  { return Math.PI / 180.0 * degree; }
        public double RadianToDegree(double radian)  { return 180.0 / Math.PI * radian;  }
        public double toBearing(double radian)  { return (RadianToDegree(radian) + 360) % 360; }
    }
}
