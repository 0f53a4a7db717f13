// Stand-in for the maker's telmeren.Drawing library, which can't be had: ColorValuePair and
// ColorScale, with only the members that the project calls.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace telmeren.Drawing
{
    /// <summary>
    /// A colour stop: Color at Value.
    /// </summary>
    public class ColorValuePair
    {
        public ColorValuePair(Color color, float value)
        {
            Color = color;
            Value = value;
        }

        public Color Color { get; }

        public float Value { get; }
    }

    /// <summary>
    /// Colour scale over its stops: a linear blend of the two stops around a value, the end colours
    /// beyond them.
    /// </summary>
    public class ColorScale
    {
        readonly List<ColorValuePair> stops;

        public ColorScale(List<ColorValuePair> stops)
        {
            this.stops = stops.OrderBy(s => s.Value).ToList();
        }

        public Color GetColor(float value)
        {
            if (value <= stops[0].Value)
                return stops[0].Color;
            for (int i = 1; i < stops.Count; i++)
            {
                ColorValuePair a = stops[i - 1], b = stops[i];
                if (value <= b.Value)
                {
                    float t = (value - a.Value) / (b.Value - a.Value);
                    return Color.FromArgb(Blend(a.Color.A, b.Color.A, t), Blend(a.Color.R, b.Color.R, t),
                        Blend(a.Color.G, b.Color.G, t), Blend(a.Color.B, b.Color.B, t));
                }
            }
            return stops[stops.Count - 1].Color;
        }

        static int Blend(int from, int to, float t)
        {
            return (int)(from + (to - from) * t);
        }
    }
}
