/*
 * Prints a list of images one per page, either scaled to fit and centred in the content area or
 * drawn at native size and clipped to it. CurrentIndex records which image the next page prints.
 * OnBeginPrintX sets it back to zero so each print run starts at the first image. OnPrintPageX
 * advances it after every page and asks for another page while unprinted images remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace JalteRen.PrinterHelper
{
	/// <summary>
	/// A class that extends the PrintDocumentX to support printing Bitmaps
	/// </summary>
	public class ImagePrintDocument:PrintDocumentX
	{
		
		#region Properties
		
		/// <summary>
		/// Bitmaps to print
		/// </summary>
        public List<Image> Images { get; set; }
		
		/// <summary>
		/// Set to true to scale images to fit print area
		/// </summary>
        public bool ScaleImage { get; set; }
		
        /// <summary> Angle in degrees that the image content needs to be rotated</summary>
        /// <remarks> Rotation can be handled by setting the Bitmap orientation metadata, however this does not seem to work
        /// with Microsoft compressed TIFF images</remarks>
        public float RotationAngle { get; set; }
        #endregion
        /// <summary>
        /// Creates a new document 
        /// </summary>
        public ImagePrintDocument()
        {
            //create default instances
            Images = new List<Image>();
            // By default each image is fitted to the page and left unrotated.
            ScaleImage = true;
            RotationAngle = 0;
        }

        /// <summary>
        /// Current image drawing state
        /// </summary>
        private int CurrentIndex = 0;
        /// <summary>
        /// Without this reset, a second run of the same document would start past the end of the
        /// list and print a blank page.
        /// </summary>
        protected override void OnBeginPrintX(PrintXEventArgs e)
        {
            //reset printing sequence
            CurrentIndex = 0;
        }

        protected override void OnPrintPageX(PrintPageXEventArgs e)
        {
            // A null or empty list still produces one page, with nothing drawn on it.
            if (Images != null)
            {
                if (CurrentIndex < Images.Count)
                {
                    //clone image to avoid alterring internal cache in rotation
                    Image img;
                    img = (Image)Images[CurrentIndex].Clone();

                    //check whether rotation is needed
                    if (Math.Abs(this.RotationAngle) > 0.0000000001)
                    {
                        //draw a copy rotated about its centre, on a bitmap as large as the rotated bounds
                        double radians = RotationAngle * Math.PI / 180;
                        float cos = (float)Math.Abs(Math.Cos(radians)), sin = (float)Math.Abs(Math.Sin(radians));
                        Bitmap rotated = new Bitmap((int)Math.Ceiling(img.Width * cos + img.Height * sin), (int)Math.Ceiling(img.Width * sin + img.Height * cos));
                        rotated.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                        using (Graphics rotator = Graphics.FromImage(rotated))
                        {
                            //append the rotation matrix about the centre
                            rotator.TranslateTransform(rotated.Width / 2f, rotated.Height / 2f);
                            rotator.RotateTransform(RotationAngle);
                            rotator.DrawImage(img, -img.Width / 2f, -img.Height / 2f, img.Width, img.Height);
                        }
                        img.Dispose();
                        img = rotated;
                    }

                    //draw the image, scaling down if requested
                    if (this.ScaleImage == true)
                    {
                        //compute draw rect
                        RectangleF drawRect;
                        // The integer content area converts directly to a float rectangle.
                        drawRect = e.ContentArea;

                        //compute image size
                        SizeF imgSize;
                        // Dividing pixels by DPI gives the image size in inches; e.g. 3000 by 2000
                        // pixels at 300 DPI gives 10 by 6.67.
                        imgSize = new SizeF(img.Width / img.HorizontalResolution,
                                            img.Height / img.VerticalResolution);

                        //compute scaling factor
                        float scale;
                        // Taking the smaller ratio makes the whole image fit while keeping its
                        // aspect ratio, and because the scale is not capped, small images are
                        // enlarged; e.g. an 800 by 1000 area and a 10 by 6.67 image give min(80,
                        // 150) = 80.
                        scale = Math.Min(drawRect.Width / imgSize.Width,
                                        drawRect.Height / imgSize.Height);

                        //compute scaled dimensions
                        imgSize.Width *= scale;
                        // Continuing the example, the image is drawn at 800 by 533.6 and offset
                        // (1000 - 533.6) / 2 = 233.2 from the top to centre it.
                        imgSize.Height *= scale;

                        //draw the image
                        e.Graphics.DrawImage(img,
                                            drawRect.X + (drawRect.Width - imgSize.Width) / 2,
                                            drawRect.Y + (drawRect.Height - imgSize.Height) / 2,
                                            imgSize.Width, imgSize.Height);
                    }
                    else
                    {
                        //draw the image
                        e.Graphics.DrawImageUnscaledAndClipped(img, e.ContentArea);
                    }
                    img.Dispose();

                }

                //increment current index
                if (++CurrentIndex < Images.Count)
                {
                    // CurrentIndex advances on every page call; e.g. with 3 images, the third call
                    // leaves it at 3 and ends the job.
                    e.HasMorePages = true;
                }
            }

        }
    }
}
