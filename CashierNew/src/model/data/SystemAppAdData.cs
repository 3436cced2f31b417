/*
 * Describes one app advertisement: id, seconds, width and length, an open flag, a position type, a
 * single image and an image list, a day and a link URL. Seconds and day are strings, so callers
 * must parse them before using them as numbers.
 */
using System.Collections.Generic;

namespace CashierNew.application.model.data
{
    public class SystemAppAdData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// A string, so it must be converted to a number before it can serve as a duration.
        /// </summary>
        private string second;

        public string Second
        {
            get { return second; }
            set { second = value; }
        }
        private int width;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        private int length;

        public int Length
        {
            get { return length; }
            set { length = value; }
        }
      /// <summary>
      /// The open flag is an int that starts at 0, not a bool.
      /// </summary>
      private  int isOpen;

      public int IsOpen
      {
          get { return isOpen; }
          set { isOpen = value; }
      }
      private int positionType;

      public int PositionType
      {
          get { return positionType; }
          set { positionType = value; }
      }
      /// <summary>
      /// Starts null. Image holds a single entry, and the class does not keep the two in sync.
      /// </summary>
      private List<string> imageList;

      public List<string> ImageList
      {
          get { return imageList; }
          set { imageList = value; }
      }

      private string image;

      public string Image
      {
          get { return image; }
          set { image = value; }
      }

      private string day;

      public string Day
      {
          get { return day; }
          set { day = value; }
      }

      private string url;

      public string Url
      {
          get { return url; }
          set { url = value; }
      }
    }
}
