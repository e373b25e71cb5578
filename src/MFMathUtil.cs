/*
 * Double-precision helpers for interpolation, clamping, maximum and absolute value; Unity's Mathf
 * is used only to clamp the ratio.
 */
using UnityEngine;

public static class MFMathUtil
{
    public static double Lerp(double a, double b, float ratio)
    {
        // Clamping the ratio first keeps the result between a and b, so Lerp(10, 20, 1.5f) gives
        // 20.
        return a + (b - a) * Mathf.Clamp(ratio, 0.0f, 1.0f);
    }

    public static double Clamp(double val, double from, double to)
    {
        if (val < from)
        {
            val = from;
        }
        else if (val > to)
        {
            val = to;
        }
        return val;
    }

    public static double Max(double a, double b)
    {
        return a > b ? a : b;
    }

    public static double Abs(double a)
    {
        return a < 0 ? a * -1 : a;
    }
}
