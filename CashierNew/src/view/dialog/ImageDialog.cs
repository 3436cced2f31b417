/*
 * Downloads an image from a URL synchronously inside the constructor and shows it zoomed in a
 * picture box. Images with more than 10 frames are reduced to a single still frame. Any download
 * or decode failure leaves the box empty, and closing the form releases the image.
 */
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.view.widget;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace CashierNew.application.view.dialog
{
    public class ImageDialog : BaseDialog
    {
        private IContainer components;
        private PictureBox img;

        public ImageDialog(String url)
        {
            InitializeComponent();
            InitUI();

            try
            {
                WebClient webClient = new WebClient();
                byte[] bytes = webClient.DownloadData(url);
                webClient.Dispose();

                Image img = Image.FromStream(new MemoryStream(bytes), true, true);
                FrameDimension fd = new FrameDimension(img.FrameDimensionsList[0]);

                // Images with up to 10 frames go to the `PictureBox` unchanged, so it can still
                // animate them; e.g. 30 frames takes the else branch.
                if (img.GetFrameCount(fd) <= 10)
                {
                    this.img.Image = img;
                }
                else
                {
                    img.SelectActiveFrame(fd, 0);
                    // A thumbnail at the original width and height copies only the selected first
                    // frame into a new single-frame image; the callback never aborts.
                    this.img.Image = img.GetThumbnailImage(img.Width, img.Height, () =>
                    {
                        return false;
                    }, IntPtr.Zero);
                }
            }
            catch
            {
               
            }

            // Clears the image before disposing the box, so the control no longer refers to it
            // once the form has closed.
            this.FormClosed += (o, sender) =>
            {
                this.img.Image = null;
                this.img.Dispose();
            };
        }

        protected override void InitUI()
        {
            base.InitUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.img = new PictureBox();
            ((ISupportInitialize)(this.img)).BeginInit();
            this.SuspendLayout();
            // 
            // img
            // 
            this.img.Dock = DockStyle.Fill;
            this.img.Location = new Point(4, 34);
            this.img.Name = "img";
            this.img.Size = new Size(422, 362);
            this.img.SizeMode = PictureBoxSizeMode.Zoom;
            this.img.TabIndex = 0;
            this.img.TabStop = false;
            // 
            // ImageDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(430, 400);
            this.Controls.Add(this.img);
            this.Name = "ImageDialog";
            this.Text = "";
            ((ISupportInitialize)(this.img)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
