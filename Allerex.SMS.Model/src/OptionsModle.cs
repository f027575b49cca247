/*
 * Two display types: OptionModel pairs a caption with a sys_options reference, and ItemInfo stores
 * a time span, text, a key and a fill color split into four ints.
 */
using System;
using System.Drawing;
using Allerex.SMS.Model;
namespace Allerex.SMS.Model
{
    public class OptionModel
    {
        private string _text;
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private sys_options _option;
        public sys_options option
        {
            get { return _option; }
            set { _option = value; }
        }
        /// <summary>
        /// Returns only the caption, so formatting an OptionModel shows text, or null before text
        /// is set.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }

    public class ItemInfo
    {
        public ItemInfo() { }
        /// <summary>
        /// Color.FromArgb(128, 255, 0, 0) yields Alpha 128, Red 255, Green 0, Blue 0, while
        /// contents and patternColor keep their defaults.
        /// </summary>
        public ItemInfo(DateTime startTime, DateTime endTime, string text, Color color,int keyid)
        {
            StartTime = startTime;
            EndTime = endTime;
            Text = text;

            // Set fill color
            Alpha = color.A;
            Red = color.R;
            Green = color.G;
            Blue = color.B;

            KeyID = keyid;
            
        }
        public DateTime StartTime;
        public DateTime EndTime;

        // The Text is the main descriptive string of the item.  
        public string Text;
        public string contents;
        // Item fill color
        public int Alpha, Red, Green, Blue;
        public Color patternColor;

        //Key ID
        public int KeyID;
    }
}
