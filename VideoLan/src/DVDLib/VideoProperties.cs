/*
 * Draws a skinned video-adjustment panel and turns mouse input on it into brightness, hue,
 * saturation and contrast values between 0 and 1. Every skin rectangle is stored in skin
 * coordinates and converted to control coordinates by subtracting backRect's X and Y; the close
 * button is instead anchored to the control's right edge. A left press on a bar sets that value,
 * sets a drag flag and raises the matching event. OnMouseMove keeps updating the flagged value
 * until OnMouseUp clears all flags, and otherwise tracks hover on the three buttons. Any state
 * change calls Invalidate so OnPaint redraws from the public fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DVDLib.Native;

namespace DVDLib
{
	public class VideoProperties : System.Windows.Forms.UserControl
	{
	
		/// <summary>
		/// Button look states; updateStates and OnMouseDown move buttons to HOVER, and
		/// resetButtonStates moves only HOVER back to STANDARD.
		/// </summary>
		public enum ButtonState
		{
			STANDARD = 0,
			HOVER = 1,
			PRESSED = 2
		}

		/// <summary>
		/// Origin of the skin coordinate space: the X and Y of every other rectangle are made
		/// control-relative by subtracting backRect.X and backRect.Y, and backRect's right edge
		/// anchors the close button.
		/// </summary>
		public System.Drawing.Rectangle backRect = new Rectangle();
		public Rectangle oldBackRect = new Rectangle();
		public Rectangle backButtonRect = new Rectangle();
		public Rectangle forwardButtonRect = new Rectangle();
		public Rectangle closeRect = new Rectangle();
		/// <summary>
		/// OnPaint uses closeHRect and closePRect in place of closeRect when the close button is in
		/// the HOVER or PRESSED state.
		/// </summary>
		public Rectangle backButtonHRect = new Rectangle();
		public Rectangle forwardButtonHRect = new Rectangle();
		public Rectangle closeHRect = new Rectangle();
		public Rectangle backButtonPRect = new Rectangle();
		public Rectangle forwardButtonPRect = new Rectangle();
		public Rectangle closePRect = new Rectangle();
		//Values
		public Rectangle brightnessBarRect = new Rectangle();
		/// <summary>
		/// Handle rectangles give each handle's Y and height; for three of the four handles the X
		/// is computed in OnPaint from the matching bar and percentage, and only the contrast
		/// handle uses its own X.
		/// </summary>
		public Rectangle brightnessHandleRect = new Rectangle();
		public Rectangle hueBarRect = new Rectangle();
		public Rectangle hueHandleRect = new Rectangle();
		public Rectangle saturationBarRect = new Rectangle();
		public Rectangle saturationHandleRect = new Rectangle();
		public Rectangle contrastBarRect = new Rectangle();
		public Rectangle contrastHandleRect = new Rectangle();
		// Texts
		public Rectangle brightnessTextRect = new Rectangle();
		/// <summary>
		/// Label rectangles in skin coordinates; OnPaint uses their position and height, and
		/// stretches the drawn width to the control's right edge.
		/// </summary>
		public Rectangle hueTextRect = new Rectangle();
		public Rectangle saturationTextRect = new Rectangle();
		public Rectangle contrastTextRect = new Rectangle();
		public Rectangle titleTextRect = new Rectangle();

		/// <summary>
		/// Hover/press state of each button, read by OnPaint and changed by the mouse handlers.
		/// </summary>
		private ButtonState backButtonState = ButtonState.STANDARD;
		private ButtonState forwardButtonState = ButtonState.STANDARD;
		private ButtonState closeButtonState = ButtonState.STANDARD;

		/// <summary>
		/// Every image starts as a 1x1 bitmap so OnPaint can draw before real skin images are
		/// assigned.
		/// </summary>
		public System.Drawing.Image backImage = new Bitmap(1,1);
		public System.Drawing.Image backButtonImage = new Bitmap(1,1);
		public System.Drawing.Image backButtonHImage = new Bitmap(1,1);
		public System.Drawing.Image backButtonPImage = new Bitmap(1,1);
		public System.Drawing.Image forwardButtonImage = new Bitmap(1,1);
		public System.Drawing.Image forwardButtonHImage = new Bitmap(1,1);
		public System.Drawing.Image forwardButtonPImage = new Bitmap(1,1);
		public System.Drawing.Image closeImage = new Bitmap(1,1);
		public System.Drawing.Image closeHImage = new Bitmap(1,1);
		public System.Drawing.Image closePImage = new Bitmap(1,1);

		public System.Drawing.Image brightnessBarImage = new Bitmap(1, 1);
		public System.Drawing.Image brightnessHandleImage = new Bitmap(1, 1);
		public System.Drawing.Image hueBarImage = new Bitmap(1, 1);
		public System.Drawing.Image hueHandleImage = new Bitmap(1, 1);
		public System.Drawing.Image saturationBarImage = new Bitmap(1, 1);
		public System.Drawing.Image saturationHandleImage = new Bitmap(1, 1);
		public System.Drawing.Image contrastBarImage = new Bitmap(1, 1);
		public System.Drawing.Image contrastHandleImage = new Bitmap(1, 1);

		/// <summary>
		/// Fraction of each bar, 0.5 being the middle; values set from the mouse always lie
		/// strictly between 0 and 1 because the hit tests use strict inequalities.
		/// </summary>
		public double brightnessProcentage = 0.5;
		public double hueProcentage = 0.5;
		public double saturationProcentage = 0.5;
		public double contrastProcentage = 0.5;

		/// <summary>
		/// Label texts drawn by OnPaint; the constructor sets defaults and callers can replace them
		/// before the next repaint.
		/// </summary>
		public string titleString;
		public string brightnessString;
		public string hueString;
		public string saturationString;
		public string contrastString;

		/// <summary>
		/// Drag flags: OnMouseDown sets one when a left press lands on a bar, OnMouseUp clears all
		/// four, and while one is set OnMouseMove updates that bar instead of the button hover
		/// states.
		/// </summary>
		private bool saturationChange = false;
		private bool brightnessChange = false;
		private bool hueChange = false;
		private bool contrastChange = false;

		/// <summary>
		/// Created once in the constructor and reused by every OnPaint call for all labels.
		/// </summary>
		private System.Drawing.Brush brush;
		private Font font;


		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// Each event is raised right after its percentage changes through the mouse; it carries
		/// plain EventArgs, so handlers read the public percentage field.
		/// </summary>
		public delegate void BrightnessEventDelegate(object sender, System.EventArgs e);
		public event BrightnessEventDelegate BrightnessEvent;
		public delegate void HueEventDelegate(object sender, System.EventArgs e);
		public event HueEventDelegate HueEvent;
		public delegate void SaturationEventDelegate(object sender, System.EventArgs e);
		public event SaturationEventDelegate SaturationEvent;
		public delegate void ContrastEventDelegate(object sender, System.EventArgs e);
		public event ContrastEventDelegate ContrastEvent;

		public VideoProperties()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The control draws itself entirely in OnPaint; Opaque skips the background erase
			// because backImage covers the area, and double buffering avoids flicker from the
			// frequent Invalidate calls during a drag.
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.Opaque | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			titleString = "Video adjustments";
			brightnessString = "Brightness";
			saturationString = "Saturation";
			contrastString = "Contrast";
			hueString = "Hue";
			brush = new SolidBrush(Color.FromArgb(137, 143, 162));
			font = new Font("Arial",11,System.Drawing.FontStyle.Regular,GraphicsUnit.Pixel);
		}	

	#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            base.SuspendLayout();
            base.AccessibleRole = AccessibleRole.RowHeader;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.Name = NativeGuard.DecodeString("VgBpAGQAZQBvAFAAcgBvAHAAZQByAHQAaQBlAHMA");
            base.Size = new Size(372, 124);
            base.MouseMove += new MouseEventHandler(this.OnMouseMove);
            base.MouseDown += new MouseEventHandler(this.OnMouseDown);
            base.Resize += new EventHandler(this.VideoProperties_Resize);
            base.MouseUp += new MouseEventHandler(this.OnMouseUp);
            base.ResumeLayout(false);
		}

	#endregion

		/// <summary>
		/// Draw order is background, close button, bars, handles, then labels, so each later item
		/// is painted over the earlier ones.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The background is stretched to one pixel wider than the control.
			e.Graphics.DrawImage(this.backImage, 0, 0, (this.Width + 1), this.Height);
			// The close button is anchored to the right edge. For example, backRect X=10 and
			// Width=372 give backRight=382. With the control 400 wide and closeRect.X=360, the
			// button is drawn at 400-382+360=378.
			int backRight = this.backRect.X + this.backRect.Width;
			// Exactly one close image is drawn, chosen by closeButtonState, each with its own
			// state rectangle but the same right-edge anchoring.
			if (this.closeButtonState == ButtonState.STANDARD)
			{
				e.Graphics.DrawImage(this.closeImage, (this.Width - backRight) + this.closeRect.X, this.closeRect.Y - this.backRect.Y, this.closeRect.Width, this.closeRect.Height);
			}
			else if (this.closeButtonState == ButtonState.HOVER)
			{
				e.Graphics.DrawImage(this.closeHImage, (this.Width - backRight) + this.closeHRect.X, this.closeHRect.Y - this.backRect.Y, this.closeHRect.Width, this.closeHRect.Height);
			}
			else if (this.closeButtonState == ButtonState.PRESSED)
			{
				e.Graphics.DrawImage(this.closePImage, (this.Width - backRight) + this.closePRect.X, this.closePRect.Y - this.backRect.Y, this.closePRect.Width, this.closePRect.Height);
			}
			// Bars are placed by converting their skin rectangles to control coordinates.
			e.Graphics.DrawImage(this.brightnessBarImage, this.brightnessBarRect.X - this.backRect.X, this.brightnessBarRect.Y - this.backRect.Y, this.brightnessBarRect.Width, this.brightnessBarRect.Height);
			e.Graphics.DrawImage(this.hueBarImage, this.hueBarRect.X - this.backRect.X, this.hueBarRect.Y - this.backRect.Y, this.hueBarRect.Width, this.hueBarRect.Height);
			e.Graphics.DrawImage(this.saturationBarImage, this.saturationBarRect.X - this.backRect.X, this.saturationBarRect.Y - this.backRect.Y, this.saturationBarRect.Width, this.saturationBarRect.Height);
			e.Graphics.DrawImage(this.contrastBarImage, this.contrastBarRect.X - this.backRect.X, this.contrastBarRect.Y - this.backRect.Y, this.contrastBarRect.Width, this.contrastBarRect.Height);
			// The brightness handle starts at the bar's left edge and its width is bar width ×
			// percentage, so it acts as a fill; a 200 px bar at 0.25 gives a 50 px fill.
			e.Graphics.DrawImage(this.brightnessHandleImage, this.brightnessBarRect.X - this.backRect.X, this.brightnessHandleRect.Y - this.backRect.Y, (int)(this.brightnessBarRect.Width * this.brightnessProcentage), this.brightnessHandleRect.Height);
			// The hue handle slides over a travel of bar width minus handle width, so it stays
			// inside the bar; with a 100 px bar, 10 px handle and 0.5 the offset is
			// (100-10)×0.5=45.
			e.Graphics.DrawImage(this.hueHandleImage, (this.hueBarRect.X - this.backRect.X) + ((int)((this.hueBarRect.Width - this.hueHandleRect.Width) * this.hueProcentage)), this.hueHandleRect.Y - this.backRect.Y, this.hueHandleRect.Width, this.hueHandleRect.Height);
			// The saturation handle is offset by bar width × percentage, so near 1 its left edge
			// reaches the bar's right end.
			e.Graphics.DrawImage(this.saturationHandleImage, this.saturationBarRect.X - this.backRect.X + (int)(this.saturationBarRect.Width * this.saturationProcentage), this.saturationHandleRect.Y - this.backRect.Y, this.saturationHandleRect.Width, this.saturationHandleRect.Height);
			// Drawn as a fill like brightness, but its left edge comes from contrastHandleRect.X
			// rather than the bar's X.
			e.Graphics.DrawImage(this.contrastHandleImage, this.contrastHandleRect.X - this.backRect.X, this.contrastHandleRect.Y - this.backRect.Y, (int)(this.contrastBarRect.Width * this.contrastProcentage), this.contrastHandleRect.Height);
			// One StringFormat is shared by all labels; ellipsis trimming shortens text that
			// overflows its box, and it is disposed after the last label.
			StringFormat format = new StringFormat();
			format.Trimming = StringTrimming.EllipsisCharacter;
			// The title box starts 20 px left of and 1 px above its converted position and is 3 px
			// taller; its width Width-(titleX-backX) runs to the control's right edge, and the
			// labels below use the same rule without the 20 px shift.
			Rectangle layoutRectangle = new Rectangle((this.titleTextRect.X - this.backRect.X) - 20, (this.titleTextRect.Y - this.backRect.Y) - 1, (this.Width - this.titleTextRect.X) + this.backRect.X, this.titleTextRect.Height + 3);
			e.Graphics.DrawString(titleString, font, brush, layoutRectangle, format);
			layoutRectangle = new Rectangle(this.contrastTextRect.X - this.backRect.X, (this.contrastTextRect.Y - this.backRect.Y) - 1, (this.Width - this.contrastTextRect.X) + this.backRect.X, this.contrastTextRect.Height + 3);
			e.Graphics.DrawString(contrastString, font, brush, layoutRectangle, format);
			layoutRectangle = new Rectangle(this.saturationTextRect.X - this.backRect.X, (this.saturationTextRect.Y - this.backRect.Y) - 1, (this.Width - this.saturationTextRect.X) + this.backRect.X, this.saturationTextRect.Height + 3);
			e.Graphics.DrawString(saturationString, font, brush, layoutRectangle, format);
			layoutRectangle = new Rectangle(this.hueTextRect.X - this.backRect.X, (this.hueTextRect.Y - this.backRect.Y) - 1, (this.Width - this.hueTextRect.X) + this.backRect.X, this.hueTextRect.Height + 3);
			e.Graphics.DrawString(hueString, font, brush, layoutRectangle, format);
			layoutRectangle = new Rectangle(this.brightnessTextRect.X - this.backRect.X, (this.brightnessTextRect.Y - this.backRect.Y) - 1, (this.Width - this.brightnessTextRect.X) + this.backRect.X, this.brightnessTextRect.Height + 3);
			e.Graphics.DrawString(brightnessString, font, brush, layoutRectangle, format);
			format.Dispose();
			
		}   

		/// <summary>
		/// Only HOVER reverts to STANDARD, so a PRESSED state survives; updateStates calls this
		/// first so a button the pointer has left loses its highlight.
		/// </summary>
		private void resetButtonStates()
		{
			if (this.backButtonState == ButtonState.HOVER)
			{
				this.backButtonState = ButtonState.STANDARD;
				this.Invalidate();
			}
			if (this.forwardButtonState == ButtonState.HOVER)
			{
				this.forwardButtonState = ButtonState.STANDARD;
				this.Invalidate();
			}
			if (this.closeButtonState == ButtonState.HOVER)
			{
				this.closeButtonState = ButtonState.STANDARD;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Hit tests use strict inequalities, so border pixels do not count, and only the first
		/// match in the order back, forward, close takes hover; the close test uses the same
		/// right-anchored X as OnPaint.
		/// </summary>
		public void updateStates(Point ArgPoint)
		{
			this.resetButtonStates();
			int backRight = this.backRect.X + this.backRect.Width;
			if (((((this.backButtonRect.X - this.backRect.X) < ArgPoint.X) && ((this.backButtonRect.X - this.backRect.X) + this.backButtonRect.Width) > ArgPoint.X) && ((this.backButtonRect.Y - this.backRect.Y) < ArgPoint.Y)) && ((((this.backButtonRect.Y - this.backRect.Y) + this.backButtonRect.Height) > ArgPoint.Y)))
			{
				if (this.backButtonState != ButtonState.PRESSED)
				{
					this.backButtonState = ButtonState.HOVER;
				}
				this.Invalidate();
			}
			else if (((((this.forwardButtonRect.X - this.backRect.X) < ArgPoint.X) && ((this.forwardButtonRect.X - this.backRect.X) + this.forwardButtonRect.Width) > ArgPoint.X) && ((this.forwardButtonRect.Y - this.backRect.Y) < ArgPoint.Y)) && ((((this.forwardButtonRect.Y - this.backRect.Y) + this.forwardButtonRect.Height) > ArgPoint.Y)))
			{
				if (this.forwardButtonState != ButtonState.PRESSED)
				{
					this.forwardButtonState = ButtonState.HOVER;
				}
				this.Invalidate();
			}
			else
			{
				if ((((((this.Width - backRight) + this.closeRect.X) < ArgPoint.X) && (((this.Width - backRight) + this.closeRect.X) + this.closeRect.Width) > ArgPoint.X) && ((this.closeRect.Y - this.backRect.Y) < ArgPoint.Y)) && ((((this.closeRect.Y - this.backRect.Y) + this.closeRect.Height) > ArgPoint.Y)))
				{
					if (this.closeButtonState != ButtonState.PRESSED)
					{
						this.closeButtonState = ButtonState.HOVER;
					}
					this.Invalidate();
				}
			}
			
		}

		/// <summary>
		/// While a drag flag is set, the value follows the pointer only when X is strictly inside
		/// the bar horizontally and the left button is held; Y is not checked, so drifting above or
		/// below the bar keeps the drag going.
		/// </summary>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (this.contrastChange == true)
			{
				if (((this.contrastBarRect.X - this.backRect.X) < e.X) && ((this.contrastBarRect.X - this.backRect.X) + this.contrastBarRect.Width) > e.X)
				{
					if (e.Button == MouseButtons.Left)
					{
						// Pointer X is made relative to the bar's drawn left edge; with bar X 50,
						// backRect X 10, width 200 and e.X 140, x=140-50+10=100 and the percentage
						// is 0.5.
						double x = e.X - this.contrastBarRect.X;
						x += this.backRect.X;
						this.contrastProcentage = x / this.contrastBarRect.Width;
						this.Invalidate();
						// Copying the delegate to a local means the null check and the call see
						// the same handler list.
						ContrastEventDelegate contrastEvent = this.ContrastEvent;
						if (contrastEvent != null)
						{
							contrastEvent(this, new EventArgs());
						}
					}
				}
			}
			else if (this.brightnessChange == true)
			{
				if (((this.brightnessBarRect.X - this.backRect.X) < e.X) && ((this.brightnessBarRect.X - this.backRect.X) + this.brightnessBarRect.Width) > e.X)
				{
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.brightnessBarRect.X;
						x += this.backRect.X;
						this.brightnessProcentage = x / this.brightnessBarRect.Width;
						this.Invalidate();
						BrightnessEventDelegate brightnessEvent = this.BrightnessEvent;
						if (brightnessEvent != null)
						{
							brightnessEvent(this, new EventArgs());
						}
					}
				}
			}
			else if (this.hueChange == true)
			{
				if (((this.hueBarRect.X - this.backRect.X) < e.X) && ((this.hueBarRect.X - this.backRect.X) + this.hueBarRect.Width) > e.X)
				{
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.hueBarRect.X;
						x += this.backRect.X;
						this.hueProcentage = x / this.hueBarRect.Width;
						this.Invalidate();
						HueEventDelegate hueEvent = this.HueEvent;
						if (hueEvent != null)
						{
							hueEvent(this, new EventArgs());
						}
					}
				}
			}
			else if (this.saturationChange == true)
			{
				if (((this.saturationBarRect.X - this.backRect.X) < e.X) && ((this.saturationBarRect.X - this.backRect.X) + this.saturationBarRect.Width) > e.X)
				{
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.saturationBarRect.X;
						x += this.backRect.X;
						this.saturationProcentage = x / this.saturationBarRect.Width;
						this.Invalidate();
						SaturationEventDelegate saturationEvent = this.SaturationEvent;
						if (saturationEvent != null)
						{
							saturationEvent(this, new EventArgs());
						}
					}
				}
			}
			else
			{
				// With no drag in progress, pointer movement only updates button hover states.
				this.updateStates(e.Location);
			}
		}

		/// <summary>
		/// Buttons are tested before bars, so a press on a button never starts a drag; the back and
		/// forward buttons only get the HOVER state here, and a bar press needs the left button.
		/// </summary>
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			int backRight = this.backRect.X + this.backRect.Width;
			if (((((this.backButtonRect.X - this.backRect.X) < e.X) && ((this.backButtonRect.X - this.backRect.X) + this.backButtonRect.Width) > e.X) && ((this.backButtonRect.Y - this.backRect.Y) < e.Y)) && ((((this.backButtonRect.Y - this.backRect.Y) + this.backButtonRect.Height) > e.Y)))
			{
				if (this.backButtonState != ButtonState.PRESSED)
				{
					this.backButtonState = ButtonState.HOVER;
				}
				this.Invalidate();
			}
			else if (((((this.forwardButtonRect.X - this.backRect.X) < e.X) && ((this.forwardButtonRect.X - this.backRect.X) + this.forwardButtonRect.Width) > e.X) && ((this.forwardButtonRect.Y - this.backRect.Y) < e.Y)) && ((((this.forwardButtonRect.Y - this.backRect.Y) + this.forwardButtonRect.Height) > e.Y)))
			{
				if (this.forwardButtonState != ButtonState.PRESSED)
				{
					this.forwardButtonState = ButtonState.HOVER;
				}
				this.Invalidate();
			}
			else if ((((((this.Width - backRight) + this.closeRect.X) < e.X) && (((this.Width - backRight) + this.closeRect.X) + this.closeRect.Width) > e.X) && ((this.closeRect.Y - this.backRect.Y) < e.Y)) && ((((this.closeRect.Y - this.backRect.Y) + this.closeRect.Height) > e.Y)))
			{
				// The close button hides the control instead of disposing it, so it can be shown
				// again with its values intact.
				this.Hide();
			}
			else
			{
				// A press sets the value at once, so a click without movement jumps the bar to
				// that point and raises the event before any drag.
				if (((((this.hueBarRect.X - this.backRect.X) < e.X) && ((this.hueBarRect.X - this.backRect.X) + this.hueBarRect.Width) > e.X) && ((this.hueBarRect.Y - this.backRect.Y) < e.Y)) && ((((this.hueBarRect.Y - this.backRect.Y) + this.hueBarRect.Height) > e.Y)))
				{
				
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.hueBarRect.X;
						x += this.backRect.X;
						this.hueProcentage = x / this.hueBarRect.Width;
						this.hueChange = true;
						this.Invalidate();
						HueEventDelegate hueEvent = this.HueEvent;
						if (hueEvent != null)
						{
							hueEvent(this, new EventArgs());
						}
					}
				}
				else if (((((this.saturationBarRect.X - this.backRect.X) < e.X) && ((this.saturationBarRect.X - this.backRect.X) + this.saturationBarRect.Width) > e.X) && ((this.saturationBarRect.Y - this.backRect.Y) < e.Y)) && ((((this.saturationBarRect.Y - this.backRect.Y) + this.saturationBarRect.Height) > e.Y)))
				{
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.saturationBarRect.X;
						x += this.backRect.X;
						this.saturationProcentage = x / this.saturationBarRect.Width;
						this.saturationChange = true;
						this.Invalidate();
						SaturationEventDelegate saturationEvent = this.SaturationEvent;
						if (saturationEvent != null)
						{
							saturationEvent(this, new EventArgs());
						}
					}
				}
				else if (((((this.contrastBarRect.X - this.backRect.X) < e.X) && ((this.contrastBarRect.X - this.backRect.X) + this.contrastBarRect.Width) > e.X) && ((this.contrastBarRect.Y - this.backRect.Y) < e.Y)) && ((((this.contrastBarRect.Y - this.backRect.Y) + this.contrastBarRect.Height) > e.Y)))
				{
					
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.contrastBarRect.X;
						x += this.backRect.X;
						this.contrastProcentage = x / this.contrastBarRect.Width;
						this.contrastChange = true;
						this.Invalidate();
						ContrastEventDelegate contrastEvent = this.ContrastEvent;
						if (contrastEvent != null)
						{
							contrastEvent(this, new EventArgs());
						}
					}
				}
				else if (((((this.brightnessBarRect.X - this.backRect.X) < e.X) && ((this.brightnessBarRect.X - this.backRect.X) + this.brightnessBarRect.Width) > e.X) && ((this.brightnessBarRect.Y - this.backRect.Y) < e.Y)) && ((((this.brightnessBarRect.Y - this.backRect.Y) + this.brightnessBarRect.Height) > e.Y)))
				{
					if (e.Button == MouseButtons.Left)
					{
						double x = e.X - this.brightnessBarRect.X;
						x += this.backRect.X;
						this.brightnessProcentage = x / this.brightnessBarRect.Width;
						this.brightnessChange = true;
						this.Invalidate();
						
						BrightnessEventDelegate brightnessEvent = this.BrightnessEvent;
						if (brightnessEvent != null)
						{
							brightnessEvent(this, new EventArgs());
						}
					}
				}
			}
		}

		/// <summary>
		/// The close button position and the label widths depend on Width, so any resize needs a
		/// full repaint.
		/// </summary>
		private void VideoProperties_Resize(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		/// <summary>
		/// All drag flags are cleared on any button release, which ends the drag that OnMouseDown
		/// started.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			this.contrastChange = false;
			this.saturationChange = false;
			this.brightnessChange = false;
			this.hueChange = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
