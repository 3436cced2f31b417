namespace CashierNew.application.model.data
{
    /// <summary>
    /// An image of a deposited item: stored ones have Id and ImagePath; ImgTmp is what is sent (URL or base64).
    /// </summary>
    public class ImageData
    {
        private long id;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string imagePath;

        public string ImagePath
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        private string imgTmp;

        public string ImgTmp
        {
            get { return imgTmp; }
            set { imgTmp = value; }
        }
    }
}
