/*
 * Holds extension helpers for strings, colours and MonoBehaviour transforms. It splits identifiers
 * into words, formats colours as bracketed hex tags, and sets local position or scale on a
 * component's transform. It also sets every child label to one font loaded from Resources.
 */
using System.Text.RegularExpressions;
using UnityEngine;

namespace Planet.Tools.Extensions
{
    public static class Extensions
    {
        //CamelCase szavak szétbontása
        private static readonly Regex SplitByCapitalLetterRegex =
            new Regex(
                @"(?<=[A-Z])(?=[A-Z][a-z])|(?<=[^A-Z])(?=[A-Z])|(?<=[A-Za-z])(?=[^A-Za-z])",
                RegexOptions.IgnorePatternWhitespace);

        public static string SplitByCapitalLetter(this string input)
        {
            return SplitByCapitalLetterRegex.Replace(input, " ");
        }

        public static string ToHex(this Color color)
        {
            // Produces "[RRGGBB]" with alpha dropped: r=1, g=0.5, b=0 gives "[FF7F00]", since
            // 0.5*255 truncates to 127.
            return
                string.Format("[{0}{1}{2}]", ((int) (color.r*255)).ToString("X2"), ((int) (color.g*255)).ToString("X2"),
                    ((int) (color.b*255)).ToString("X2"));
        }

        public static void SetLocalPosition(this MonoBehaviour monoBehaviour,Vector3 position)
        {
            monoBehaviour.transform.localPosition = position;
        }
        public static void SetLocalPosition(this MonoBehaviour monoBehaviour, float x)
        {
            // Keeps the current y, but the two-argument Vector3 sets z to 0.
            SetLocalPosition(monoBehaviour,new Vector3(x,monoBehaviour.transform.localPosition.y));
        }
        public static void SetLocalScale(this MonoBehaviour monoBehaviour, Vector3 localScale)
        {
            monoBehaviour.transform.localScale = localScale;
        }
        public static void SetLocalScale(this MonoBehaviour monoBehaviour, float localScale)
        {
            monoBehaviour.transform.localScale = Vector3.one*localScale;
        }
        public static void SetAfter(this MonoBehaviour monoBehaviour,MonoBehaviour previous,Vector2 offset)
        {
            // Places this object at the previous object's local position plus the offset; the
            // Vector2 sets z to 0.
            SetLocalPosition(monoBehaviour, new Vector2(previous.transform.localPosition.x + offset.x, previous.transform.localPosition.y + offset.y));
        }
        public static void ChangeLabelFont(this Transform transform)
        {
            // Every label under the transform, inactive ones too, gets the game's NGUI font.
            var font = Resources.Load<UIFont>("Fonts/MolotFont");
            // Loads the font again on every call and includes inactive children, because of the
            // true argument.
            foreach (var label in transform.GetComponentsInChildren<UILabel>(true)) label.ambigiousFont = font;
        }
    }
}
