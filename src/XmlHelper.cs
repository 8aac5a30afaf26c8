/*
 * Reads typed values from XML elements, returning a caller-supplied default when the data is
 * absent or cannot be parsed. Four groups of overloads cover the attributes and the text content
 * of both LINQ XElement and DOM XmlElement nodes, each with string, bool, int, decimal and float
 * versions. The one-argument string forms forward to their two-argument overloads with an empty
 * default. Every parse goes through the type's TryParse, so bad text never throws, but a null
 * element does. Only the XmlElement bool readers also accept integers.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace evralia
{
    public static class XmlHelper
    {
        #region XElement 读取特性值
        /// <summary>
        /// 从XElement 中获取属性值
        /// </summary>
        public static string GetAttributeValue(XElement element, string attributeName)
        {
            return GetAttributeValue(element, attributeName, string.Empty);
        }
        /// <summary>
        ///从XElement 中获取属性值
        /// </summary>
        public static string GetAttributeValue(XElement element, string attributeName, string defaultValue)
        {
            // Attribute returns null when the name is absent, which keeps defaultValue. A present
            // but empty attribute also falls back to it, so an empty string comes back only if it
            // was the default.
            XAttribute xa = element.Attribute(attributeName);
            if (xa != null)
            {
                if (!string.IsNullOrEmpty(xa.Value))
                    defaultValue = xa.Value;
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取属性值
        /// </summary>
        public static bool GetAttributeValue(XElement element, string attributeName, bool defaultValue)
        {
            bool tempValue = false;
            XAttribute xa = element.Attribute(attributeName);
            if (xa != null)
            {
                // bool.TryParse accepts "true" or "false" in any letter case. Anything else,
                // including "1", keeps the default here, unlike the XmlElement bool overloads.
                if (bool.TryParse(xa.Value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取属性值
        /// </summary>
        public static int GetAttributeValue(XElement element, string attributeName, int defaultValue)
        {
            int tempValue = 0;
            XAttribute xa = element.Attribute(attributeName);
            if (xa != null)
            {
                // A value such as "12" gives 12, while "12.5" or a number too large for int fails
                // TryParse and returns defaultValue.
                if (int.TryParse(xa.Value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取属性值
        /// </summary>
        public static decimal GetAttributeValue(XElement element, string attributeName, decimal defaultValue)
        {
            decimal tempValue = 0;
            XAttribute xa = element.Attribute(attributeName);
            if (xa != null)
            {
                // With no format provider given, decimal and float TryParse use the current
                // culture, so whether "1.5" or "1,5" parses depends on the machine's settings.
                if (decimal.TryParse(xa.Value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取属性值
        /// </summary>
        public static float GetAttributeValue(XElement element, string attributeName, float defaultValue)
        {
            float tempValue = 0;
            XAttribute xa = element.Attribute(attributeName);
            if (xa != null)
            {
                // Parsing here is culture-dependent in the same way as the decimal overload.
                if (float.TryParse(xa.Value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }

        #endregion

        #region XML 读取特性值
        /// <summary>
        /// 从XML 中获取属性值
        /// </summary>

        public static string GetAttributeValue(XmlElement element, string attributeName)
        {
            return GetAttributeValue(element, attributeName, string.Empty);
        }
        /// <summary>
        ///从XML 中获取属性值
        /// </summary>

        public static string GetAttributeValue(XmlElement element, string attributeName, string defaultValue)
        {
            // result is taken first because defaultValue is reused on the next line to hold the
            // attribute text.
            string result = defaultValue;

            // XmlElement.GetAttribute returns an empty string for a missing attribute, so a
            // missing attribute and an empty one both fall back to the default.
            defaultValue = element.GetAttribute(attributeName);
            if (!string.IsNullOrEmpty(defaultValue))
                result = defaultValue;

            return result;
        }
        /// <summary>
        /// 从XML 中获取属性值
        /// </summary>

        public static bool GetAttributeValue(XmlElement element, string attributeName, bool defaultValue)
        {
            // The caller's default is copied here because the TryParse below writes its out value
            // into defaultValue, which becomes false whenever parsing fails.
            bool result = defaultValue;

            int tempVal = 0;
            string value = element.GetAttribute(attributeName);
            if (bool.TryParse(value, out defaultValue))
            {
                result = defaultValue;
            }
            else if (int.TryParse(value, out tempVal))
            {
                // Integer text also counts: "2" gives true, while "0" or "-1" gives false. Text
                // such as "yes" keeps the default.
                result = tempVal > 0;
            }

            return result;
        }
        /// <summary>
        /// 从XML 中获取属性值
        /// </summary>

        public static int GetAttributeValue(XmlElement element, string attributeName, int defaultValue)
        {
            // Kept aside because a failed TryParse sets defaultValue to 0. The decimal and float
            // overloads below follow the same pattern.
            int result = defaultValue;

            string value = element.GetAttribute(attributeName);
            if (int.TryParse(value, out defaultValue))
            {
                result = defaultValue;
            }

            return result;
        }
        /// <summary>
        /// 从XML 中获取属性值
        /// </summary>

        public static decimal GetAttributeValue(XmlElement element, string attributeName, decimal defaultValue)
        {
            decimal result = defaultValue;

            string value = element.GetAttribute(attributeName);
            if (decimal.TryParse(value, out defaultValue))
            {
                result = defaultValue;
            }

            return result;
        }
        /// <summary>
        /// 从XML 中获取属性值
        /// </summary>

        public static float GetAttributeValue(XmlElement element, string attributeName, float defaultValue)
        {
            float result = defaultValue;

            string value = element.GetAttribute(attributeName);
            if (float.TryParse(value, out defaultValue))
            {
                result = defaultValue;
            }

            return result;
        }

        #endregion

        #region XElement 读取内容
        /// <summary>
        /// 从XElement 中获取内容
        /// </summary>
        public static string GetValue(XElement element)
        {
            return GetValue(element, string.Empty);
        }
        /// <summary>
        /// 从XElement 中获取内容
        /// </summary>
        public static string GetValue(XElement element, string defaultValue)
        {
            // XElement.Value joins the text of all descendant nodes and is an empty string for an
            // element with no text. So an empty element returns "" rather than defaultValue.
            string tempValue = element.Value;
            if (tempValue != null)
            {
                defaultValue = tempValue;
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取内容
        /// </summary>
        public static bool GetValue(XElement element, bool defaultValue)
        {
            bool tempValue = false;
            string value = element.Value;
            // element.Value is never null, so this check always passes and TryParse alone decides
            // the result.
            if (value != null)
            {
                if (bool.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取内容
        /// </summary>
        public static int GetValue(XElement element, int defaultValue)
        {
            int tempValue = 0;
            string value = element.Value;
            if (value != null)
            {
                if (int.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取内容
        /// </summary>
        public static decimal GetValue(XElement element, decimal defaultValue)
        {
            decimal tempValue = 0;
            string value = element.Value;
            if (value != null)
            {
                if (decimal.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XElement 中获取内容
        /// </summary>
        public static float GetValue(XElement element, float defaultValue)
        {
            float tempValue = 0;
            string value = element.Value;
            if (value != null)
            {
                if (float.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }

        #endregion

        #region XML 读取内容

        /// <summary>
        /// 从XML 中获取内容
        /// </summary>
        public static string GetValue(XmlElement element)
        {
            return GetValue(element, string.Empty);
        }
        /// <summary>
        /// 从XML 中获取内容
        /// </summary>
        public static string GetValue(XmlElement element, string defaultValue)
        {
            // InnerText likewise joins all descendant text, so nested elements add to the result,
            // and an empty element yields "".
            string tempValue = element.InnerText;
            if (tempValue != null)
            {
                defaultValue = tempValue;
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XML 中获取内容
        /// </summary>
        public static bool GetValue(XmlElement element, bool defaultValue)
        {
            bool tempValue;
            int temp = 0;
            string value = element.InnerText;
            if (value != null)
            {
                if (bool.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
                else if (int.TryParse(value, out temp))
                {
                    // This branch is reached only when the text is neither true nor false: "1"
                    // gives true, while "0" or a negative gives false.
                    defaultValue = temp > 0;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XML 中获取内容
        /// </summary>
        public static int GetValue(XmlElement element, int defaultValue)
        {
            int tempValue = 0;
            string value = element.InnerText;
            if (value != null)
            {
                // int.TryParse allows surrounding whitespace, so content laid out on an indented
                // line of its own still parses.
                if (int.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XML 中获取内容
        /// </summary>
        public static decimal GetValue(XmlElement element, decimal defaultValue)
        {
            decimal tempValue = 0;
            string value = element.InnerText;
            if (value != null)
            {
                if (decimal.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }
        /// <summary>
        /// 从XML 中获取内容
        /// </summary>
        public static float GetValue(XmlElement element, float defaultValue)
        {
            float tempValue = 0;
            string value = element.InnerText;
            if (value != null)
            {
                // Parsing uses the current culture, as in the decimal overload above.
                if (float.TryParse(value, out tempValue))
                {
                    defaultValue = tempValue;
                }
            }
            return defaultValue;
        }

        #endregion

    }
}
