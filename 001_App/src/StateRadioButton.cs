/// <summary>
/// Paints a radio button with ThemeManager colours instead of the system renderer. The mouse and
/// focus handlers move a private state value through SetState, which repaints only when that value
/// changes. OnPaint combines the state with Enabled, Focused and Checked to choose the border, dot
/// and text colours. The read-only properties pass base settings through, or return fixed false
/// values, and their attributes keep them out of the property grid and designer-generated code. The
/// system back-colour flag chooses between BackColor and a theme colour for the background fill.
/// </summary>
public sealed class StateRadioButton : global::System.Windows.Forms.RadioButton
{
		/// <summary>
		/// Starts at the enum's default value. It is changed only through SetState, so every change
		/// repaints.
		/// </summary>
		private ButtonState state;

		/// <summary>
		/// When true, every mouse handler except OnMouseDown leaves the state unchanged;
		/// OnLostFocus resets it to false.
		/// </summary>
		private bool ignoreMouse;

		/// <summary>
		/// Defaults to false, so the background uses the theme colour until
		/// SetUseSystemBackColor(true) is called.
		/// </summary>
		private bool useSystemBackColor;

		/// <summary>
		/// A pass-through to the base value with no setter; the attributes hide it from the
		/// property grid and stop the designer from serialising it.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Windows.Forms.Appearance ButtonAppearance => base.Appearance;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool ShowEllipsis => base.AutoEllipsis;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Drawing.Image BackgroundPicture => base.BackgroundImage;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Windows.Forms.ImageLayout BackgroundPictureLayout => base.BackgroundImageLayout;

		/// <summary>
		/// A constant false that does not read or change any base setting.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool IsThreeState => false;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Windows.Forms.FlatStyle ButtonFlatStyle => base.FlatStyle;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Drawing.Image Picture => base.Image;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Drawing.ContentAlignment PictureAlignment => base.ImageAlign;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public int PictureIndex => base.ImageIndex;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public string PictureKey => base.ImageKey;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Windows.Forms.ImageList PictureList => base.ImageList;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Drawing.ContentAlignment LabelAlignment => base.TextAlign;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::System.Windows.Forms.TextImageRelation LabelPictureRelation => base.TextImageRelation;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool IsOwnerDrawn => false;

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public bool IsTransparentBackground => false;

		public StateRadioButton()
		{
			// UserPaint hands all drawing to OnPaint. ResizeRedraw repaints the whole control on
			// resize, because the circle and text are centred on its height. OptimizedDoubleBuffer
			// hides the flicker between the background fill and the drawing that follows it.
			SetStyle(global::System.Windows.Forms.ControlStyles.UserPaint | global::System.Windows.Forms.ControlStyles.ResizeRedraw | global::System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | global::System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, value: true);
		}

		public bool GetUseSystemBackColor()
		{
			return useSystemBackColor;
		}

		/// <summary>
		/// Does not invalidate, so a change appears only at the next repaint.
		/// </summary>
		public void SetUseSystemBackColor(bool value)
		{
			useSystemBackColor = value;
		}

		private void SetState(ButtonState newState)
		{
			// Skipping the repaint when nothing changed stops every MouseMove from triggering one.
			if (state != newState)
			{
				state = newState;
				Invalidate();
			}
		}

		protected override void OnMouseMove(global::System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (ignoreMouse)
			{
				return;
			}
			// While the left button is held, dragging outside shows Hover and moving back in shows
			// Pressed. Any move without a button shows Hover.
			if (e.Button == global::System.Windows.Forms.MouseButtons.Left)
			{
				if (ClientRectangle.Contains(e.Location))
				{
					SetState(ButtonState.Pressed);
				}
				else
				{
					SetState(ButtonState.Hover);
				}
			}
			else
			{
				SetState(ButtonState.Hover);
			}
		}

		protected override void OnMouseDown(global::System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Unlike the other handlers, OnMouseDown ignores ignoreMouse and shows Pressed for
			// points inside the client area.
			if (ClientRectangle.Contains(e.Location))
			{
				SetState(ButtonState.Pressed);
			}
		}

		protected override void OnMouseUp(global::System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!ignoreMouse)
			{
				// Release returns to Normal even when the cursor is still over the control; the
				// next move restores Hover.
				SetState(ButtonState.Normal);
			}
		}

		protected override void OnMouseLeave(global::System.EventArgs e)
		{
			base.OnMouseLeave(e);
			if (!ignoreMouse)
			{
				SetState(ButtonState.Normal);
			}
		}

		protected override void OnMouseCaptureChanged(global::System.EventArgs e)
		{
			base.OnMouseCaptureChanged(e);
			if (!ignoreMouse)
			{
				// After capture is lost, the state resets only when the cursor is outside; inside,
				// the current state is kept.
				global::System.Drawing.Point position = PointToClient(global::System.Windows.Forms.Cursor.Position);
				if (!ClientRectangle.Contains(position))
				{
					SetState(ButtonState.Normal);
				}
			}
		}

		protected override void OnGotFocus(global::System.EventArgs e)
		{
			base.OnGotFocus(e);
			// Focus changes the colours in OnPaint but not the state, so SetState would not
			// repaint and Invalidate is called here.
			Invalidate();
		}

		protected override void OnLostFocus(global::System.EventArgs e)
		{
			base.OnLostFocus(e);
			ignoreMouse = false;
			global::System.Drawing.Point position = PointToClient(global::System.Windows.Forms.Cursor.Position);
			if (!ClientRectangle.Contains(position))
			{
				SetState(ButtonState.Normal);
			}
			else
			{
				SetState(ButtonState.Hover);
			}
		}

		protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs e)
		{
			global::System.Drawing.Graphics graphics = e.Graphics;
			global::System.Drawing.Rectangle rectangle = new global::System.Drawing.Rectangle(0, 0, ClientSize.Width, ClientSize.Height);
			// All three colours start from the same theme value, and an enabled, unfocused control
			// in the Normal state keeps them.
			int circleSize = ThemeManager.GetCurrent().GetPalette().GetCircleSize();
			global::System.Drawing.Color textColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
			global::System.Drawing.Color borderColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
			global::System.Drawing.Color dotColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
			if (Enabled)
			{
				// Focus colours are set first, then the switch overrides them for Hover and
				// Pressed; a focused control in the Normal state keeps them.
				if (Focused)
				{
					borderColor = ThemeManager.GetCurrent().GetPalette().GetHoverBorderColor();
					dotColor = ThemeManager.GetCurrent().GetPalette().GetHoverDotColor();
				}
				switch (state)
				{
				case ButtonState.Hover:
					borderColor = ThemeManager.GetCurrent().GetPalette().GetHoverBorderColor();
					dotColor = ThemeManager.GetCurrent().GetPalette().GetHoverDotColor();
					break;
				case ButtonState.Pressed:
					borderColor = ThemeManager.GetCurrent().GetPalette().GetPressedBorderColor();
					dotColor = ThemeManager.GetCurrent().GetPalette().GetPressedDotColor();
					break;
				}
			}
			else
			{
				// A disabled control uses the same border and dot pair as Pressed, plus its own
				// text colour.
				textColor = ThemeManager.GetCurrent().GetPalette().GetDisabledTextColor();
				borderColor = ThemeManager.GetCurrent().GetPalette().GetPressedBorderColor();
				dotColor = ThemeManager.GetCurrent().GetPalette().GetPressedDotColor();
			}
			global::System.Drawing.SolidBrush backBrush = new global::System.Drawing.SolidBrush(useSystemBackColor ? BackColor : ThemeManager.GetCurrent().GetPalette().GetControlBackColor());
			try
			{
				// Filling the whole client area first clears everything the previous paint drew.
				graphics.FillRectangle(backBrush, rectangle);
			}
			finally
			{
				backBrush?.Dispose();
			}
			graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			global::System.Drawing.Pen borderPen = new global::System.Drawing.Pen(borderColor);
			try
			{
				// The circle is a square of side circleSize at the left edge, centred on the
				// height. For height 20 and circleSize 14, y = 10 - 7 = 3, giving (0,3,14,14).
				global::System.Drawing.Rectangle circleRect = new global::System.Drawing.Rectangle(0, rectangle.Height / 2 - circleSize / 2, circleSize, circleSize);
				graphics.DrawEllipse(borderPen, circleRect);
			}
			finally
			{
				borderPen.Dispose();
			}
			if (Checked)
			{
				global::System.Drawing.SolidBrush dotBrush = new global::System.Drawing.SolidBrush(dotColor);
				try
				{
					// The dot is inset 3 px with a side of circleSize - 6. For height 20 and
					// circleSize 14, y = 10 - 3 - 1 = 6, giving (3,6,8,8), centred at (7,10) like
					// the circle.
					global::System.Drawing.Rectangle dotRect = new global::System.Drawing.Rectangle(3, rectangle.Height / 2 - (circleSize - 7) / 2 - 1, circleSize - 6, circleSize - 6);
					graphics.FillEllipse(dotBrush, dotRect);
				}
				finally
				{
					dotBrush.Dispose();
				}
			}
			graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.None;
			global::System.Drawing.SolidBrush textBrush = new global::System.Drawing.SolidBrush(textColor);
			try
			{
				global::System.Drawing.StringFormat stringFormat = new global::System.Drawing.StringFormat
				{
					LineAlignment = global::System.Drawing.StringAlignment.Center,
					Alignment = global::System.Drawing.StringAlignment.Near
				};
				// The text starts 4 px right of the circle and 1 px down. The StringFormat centres
				// it vertically and aligns it to the left.
				global::System.Drawing.Rectangle textRect = new global::System.Drawing.Rectangle(circleSize + 4, 1, rectangle.Width - circleSize, rectangle.Height);
				graphics.DrawString(Text, Font, textBrush, textRect, stringFormat);
				stringFormat.Dispose();
			}
			finally
			{
				textBrush.Dispose();
			}
		}
}
