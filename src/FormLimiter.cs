/*
 * Shows and edits the limiter settings of one output channel, which are kept in arrays on the main
 * form at index ConID - 4. The settings are threshold, ratio, attack, release and bypass. Scroll
 * bars, the threshold text box, the bypass button and dragging two handles on a drawn transfer
 * curve all write those arrays. Each change is then sent with UpdateDeviceLimiter, and the form is
 * redrawn through UpdateUI. UpdateUI paints the curve, recomputes the ratio hit positions the drag
 * code needs, and syncs every control back from the stored values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace DSP_Software
{
	public class FormLimiter : Form
	{
		private Label Att_Label;

		private Label Compre_Label;

		private IContainer components = null;

		private Label I_0_Label;

		private Label I_I10_Label;

		private Label I_I20_Label;

		private Label I_I30_Label;

		private Label I_I40_Label;

		private Label I_10_Label;

		private Label I_20_Label;

		private Label IpUnit_Label;

		private Label O_0_Label;

		private Label O_I10_Label;

		private Label O_I20_Label;

		private Label O_I30_Label;

		private Label O_I40_Label;

		private Label O_10_Label;

		private Label O_20_Label;

		private Label opUnit_label;

		private Label Rel_Label;

		private Label Ratio_label;

		private Label th_Label;

		private CheckBox Bp_CB;

		private CheckBox checkBox_vu;

		private PictureBox pb_Limiter;

		private TextBox tb_AttVal;

		private TextBox tb_ResVal;

		private TextBox tb_Ratio;

		private TextBox tb_ThreVal;

		private VScrollBar vSBSetAttVal;

		private VScrollBar vSBSetRaVal;

		private VScrollBar vSBSetResVal;

		private VScrollBar vSBSetTh;

		/// <summary>
		/// Channel number; values 4 to 11 appear in SetLang as outputs 1 to 8, and ConID - 4
		/// indexes every per-channel array.
		/// </summary>
		private int ConID;

		private int InputThresholdI;

		private int TempLimiTh;

		private float InputThresholdf;

		private float LimiterEndPoinX;

		private float LimiterEndPoinY;

		private float LimiterSLPoinX;

		private float LimiterSLPoinY;

		/// <summary>
		/// Drag state set on mouse down and cleared on mouse up: 0 means no drag, 1 means the
		/// threshold handle is held, 2 means the ratio handle is held.
		/// </summary>
		private byte LimigMousDownfg;

		private MainForm pMainForm;

		/// <summary>
		/// Y pixel of the curve's end point for each of the 9 ratio indices at the current
		/// threshold, filled by CalLimiterRatioChePoin for hit testing while dragging.
		/// </summary>
		private float[] fRatioYPoin = new float[9];

		/// <summary>
		/// One bitmap is redrawn in place on every UpdateUI and handed to the picture box.
		/// </summary>
		private Bitmap Limiterimg = new Bitmap(255, 255);

		/// <summary>
		/// A 17-pixel circle used only as a hit-test shape; callers shift the mouse point by handle
		/// - 8 so the circle sits centred on a handle.
		/// </summary>
		private GraphicsPath LimSetPath = new GraphicsPath();

		public FormLimiter(MainForm pForm, int ChID)
		{
			pMainForm = pForm;
			ConID = ChID;
			// Controls must exist before SetLang and UpdateUI touch them, and the hit-test ellipse
			// must exist before any mouse event reaches the picture box.
			InitializeComponent();
			base.Icon = pMainForm.FormIco;
			LimSetPath.AddEllipse(0, 0, 17, 17);
			checkBox_vu.Checked = false;
			SetLang();
			UpdateUI();
		}

		private void Bp_CB_Click(object sender, EventArgs e)
		{
			// Limstatus 1 means the limiter is active and 0 means bypassed, so a click flips
			// between them; the button has AutoCheck off, so its checked state comes only from
			// UpdateUI.
			if (pMainForm.Limstatus[ConID - 4] == 1)
			{
				pMainForm.Limstatus[ConID - 4] = 0;
			}
			else
			{
				pMainForm.Limstatus[ConID - 4] = 1;
			}
			UpdateUI();
			pMainForm.UpdateDeviceLimiter((byte)ConID);
			pMainForm.UpdateConPalBpUI();
		}

		/// <summary>
		/// The end-point formula matches DrawLimiterpb's: each index gets its Y at input +20 for
		/// that ratio. For example, threshold -10 and ratio 2 give output 20/2 + (1 - 1/2)(-10) =
		/// 5, so Y = 86 - 20 = 66. A ratio of 50 or more is drawn flat at the threshold.
		/// </summary>
		private void CalLimiterRatioChePoin()
		{
			for (int i = 0; i < 9; i++)
			{
				if ((double)pMainForm.fRatio[i] < 50.0)
				{
					fRatioYPoin[i] = 86f - 4f * (20f * (1f / pMainForm.fRatio[i]) + (1f - 1f / pMainForm.fRatio[i]) * (float)(int)pMainForm.Limthreshold[ConID - 4]);
				}
				else
				{
					fRatioYPoin[i] = 86f - 4f * (float)(int)pMainForm.Limthreshold[ConID - 4];
				}
			}
		}

		/// <summary>
		/// VU readings here are dBu minus 4, so every tick label and the threshold text shift by 4;
		/// for example, +20 dBu is shown as +16 VU.
		/// </summary>
		private void checkBox_vu_CheckedChanged(object sender, EventArgs e)
		{
			if (!checkBox_vu.Checked)
			{
				// LangFg values other than 0 and 1 leave the unit captions unchanged.
				if (pMainForm.LangFg == 0)
				{
					opUnit_label.Text = "Output(dBu)";
					IpUnit_Label.Text = "Input Signal(dBu)";
				}
				else if (pMainForm.LangFg == 1)
				{
					opUnit_label.Text = "输出(dBu)";
					IpUnit_Label.Text = "输入信号(dBu)";
				}
				O_20_Label.Text = "+20";
				O_10_Label.Text = "+10";
				O_0_Label.Text = "0";
				O_I10_Label.Text = "-10";
				O_I20_Label.Text = "-20";
				O_I30_Label.Text = "-30";
				O_I40_Label.Text = "-40";
				I_I40_Label.Text = "-40";
				I_I30_Label.Text = "-30";
				I_I20_Label.Text = "-20";
				I_I10_Label.Text = "-10";
				I_0_Label.Text = "0";
				I_10_Label.Text = "+10";
				I_20_Label.Text = "+20";
				tb_ThreVal.Text = pMainForm.Limthreshold[ConID - 4].ToString(CultureInfo.CurrentCulture) + " dBu";
			}
			else
			{
				if (pMainForm.LangFg == 0)
				{
					opUnit_label.Text = "Output(VU)";
					IpUnit_Label.Text = "Input Signal(VU)";
				}
				else if (pMainForm.LangFg == 1)
				{
					opUnit_label.Text = "输出(VU)";
					IpUnit_Label.Text = "输入信号(VU)";
				}
				O_20_Label.Text = "+16";
				O_10_Label.Text = "+6";
				O_0_Label.Text = "-4";
				O_I10_Label.Text = "-14";
				O_I20_Label.Text = "-24";
				O_I30_Label.Text = "-34";
				O_I40_Label.Text = "-44";
				I_I40_Label.Text = "-44";
				I_I30_Label.Text = "-34";
				I_I20_Label.Text = "-24";
				I_I10_Label.Text = "-14";
				I_0_Label.Text = "-4";
				I_10_Label.Text = "+6";
				I_20_Label.Text = "+16";
				tb_ThreVal.Text = (pMainForm.Limthreshold[ConID - 4] - 4).ToString(CultureInfo.CurrentCulture) + " VU";
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The graph scale is 4 pixels per dB on both axes. x = 166 + 4·dB maps -40 to 6 and +20 to
		/// 246, and y = 86 - 4·dB maps -40 to 246 and +20 to 6. A threshold of -10 therefore puts
		/// the knee at (126, 126). The line below the knee follows unity gain from the -40 corner.
		/// </summary>
		private void DrawLimiterpb()
		{
			Graphics graphics = Graphics.FromImage(Limiterimg);
			graphics.DrawImage(pMainForm.Img_LimiterBG, 0, 0, 255, 255);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			LimiterSLPoinX = 166f + 4f * (float)(int)pMainForm.Limthreshold[ConID - 4];
			LimiterSLPoinY = 86f - 4f * (float)(int)pMainForm.Limthreshold[ConID - 4];
			graphics.DrawLine(pMainForm.LimiterLinePen, 6f, 246f, LimiterSLPoinX, LimiterSLPoinY);
			// The ratio segment always ends at input +20 (x = 246), and its Y comes from the
			// stored ratio index into the main form's ratio table.
			if ((double)pMainForm.fRatio[pMainForm.LimRatio[ConID - 4]] < 50.0)
			{
				LimiterEndPoinX = 246f;
				LimiterEndPoinY = 86f - 4f * (20f * (1f / pMainForm.fRatio[pMainForm.LimRatio[ConID - 4]]) + (1f - 1f / pMainForm.fRatio[pMainForm.LimRatio[ConID - 4]]) * (float)(int)pMainForm.Limthreshold[ConID - 4]);
			}
			else
			{
				LimiterEndPoinX = 246f;
				LimiterEndPoinY = 86f - 4f * (float)(int)pMainForm.Limthreshold[ConID - 4];
			}
			// While bypassed, a full unity line is drawn, and the compression segment and its
			// handle switch to the bypass pens.
			if (pMainForm.Limstatus[ConID - 4] == 0)
			{
				graphics.DrawLine(pMainForm.LimiterSigPen, 6f, 246f, 246f, 6f);
				graphics.DrawLine(pMainForm.LimiterBpLinePen, LimiterSLPoinX, LimiterSLPoinY, LimiterEndPoinX, LimiterEndPoinY);
				graphics.DrawEllipse(pMainForm.LimiterBpRaSetPen, LimiterEndPoinX - 5f, LimiterEndPoinY - 5f, 11f, 11f);
			}
			else
			{
				graphics.DrawLine(pMainForm.LimiterLinePen, LimiterSLPoinX, LimiterSLPoinY, LimiterEndPoinX, LimiterEndPoinY);
				graphics.DrawEllipse(pMainForm.LimiterRaSetPen, LimiterEndPoinX - 5f, LimiterEndPoinY - 5f, 11f, 11f);
			}
			// The threshold handle is drawn last so it stays on top of the segment lines.
			graphics.DrawEllipse(pMainForm.LimiterThSetPen, LimiterSLPoinX - 5f, LimiterSLPoinY - 5f, 11f, 11f);
			graphics.Dispose();
			pb_Limiter.Image = Limiterimg;
		}

		/// <summary>
		/// Clears the main form's open flag for this channel once the window is gone.
		/// </summary>
		private void FormLimiter_FormClosed(object sender, FormClosedEventArgs e)
		{
			pMainForm.OpenLimiterFg[ConID - 4] = false;
		}

		/// <summary>
		/// Fills the whole client area with a diagonal two-colour gradient before the child
		/// controls paint.
		/// </summary>
		private void FormLimiter_Paint(object sender, PaintEventArgs e)
		{
			Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
			LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(166, 166, 168), Color.FromArgb(186, 188, 185), 45f, isAngleScaleable: false);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.FillRectangle(linearGradientBrush, rect);
			linearGradientBrush.Dispose();
		}

		/// <summary>
		/// The threshold bar spans -20..20, ratio 0..8 and attack/release 0..6. LargeChange is 1,
		/// so each click moves one step.
		/// </summary>
		private void InitializeComponent()
		{
			tb_Ratio = new TextBox();
			vSBSetRaVal = new VScrollBar();
			tb_ThreVal = new TextBox();
			vSBSetTh = new VScrollBar();
			checkBox_vu = new CheckBox();
			tb_ResVal = new TextBox();
			vSBSetAttVal = new VScrollBar();
			tb_AttVal = new TextBox();
			vSBSetResVal = new VScrollBar();
			pb_Limiter = new PictureBox();
			Compre_Label = new Label();
			opUnit_label = new Label();
			IpUnit_Label = new Label();
			th_Label = new Label();
			Ratio_label = new Label();
			Att_Label = new Label();
			Rel_Label = new Label();
			O_20_Label = new Label();
			O_10_Label = new Label();
			O_0_Label = new Label();
			O_I10_Label = new Label();
			O_I20_Label = new Label();
			O_I30_Label = new Label();
			O_I40_Label = new Label();
			I_I40_Label = new Label();
			I_I30_Label = new Label();
			I_I20_Label = new Label();
			I_I10_Label = new Label();
			I_0_Label = new Label();
			I_10_Label = new Label();
			I_20_Label = new Label();
			Bp_CB = new CheckBox();
			((ISupportInitialize)pb_Limiter).BeginInit();
			SuspendLayout();
			tb_Ratio.Location = new System.Drawing.Point(264, 389);
			tb_Ratio.Multiline = true;
			tb_Ratio.Name = "tb_Ratio";
			tb_Ratio.ReadOnly = true;
			tb_Ratio.Size = new System.Drawing.Size(92, 23);
			tb_Ratio.TabIndex = 11;
			tb_Ratio.TextAlign = HorizontalAlignment.Right;
			tb_Ratio.MouseDoubleClick += new MouseEventHandler(tb_Ratio_MouseDoubleClick);
			vSBSetRaVal.LargeChange = 1;
			vSBSetRaVal.Location = new System.Drawing.Point(248, 390);
			vSBSetRaVal.Maximum = 8;
			vSBSetRaVal.Name = "vSBSetRaVal";
			vSBSetRaVal.Size = new System.Drawing.Size(17, 22);
			vSBSetRaVal.TabIndex = 14;
			vSBSetRaVal.Scroll += new ScrollEventHandler(vSBSetRaVal_Scroll);
			tb_ThreVal.Location = new System.Drawing.Point(73, 388);
			tb_ThreVal.MaxLength = 10;
			tb_ThreVal.Multiline = true;
			tb_ThreVal.Name = "tb_ThreVal";
			tb_ThreVal.Size = new System.Drawing.Size(92, 23);
			tb_ThreVal.TabIndex = 13;
			tb_ThreVal.TextAlign = HorizontalAlignment.Right;
			tb_ThreVal.KeyDown += new KeyEventHandler(tb_ThreVal_KeyDown);
			tb_ThreVal.Leave += new EventHandler(tb_ThreVal_Leave);
			tb_ThreVal.MouseDoubleClick += new MouseEventHandler(tb_ThreVal_MouseDoubleClick);
			vSBSetTh.LargeChange = 1;
			vSBSetTh.Location = new System.Drawing.Point(57, 389);
			vSBSetTh.Maximum = 20;
			vSBSetTh.Minimum = -20;
			vSBSetTh.Name = "vSBSetTh";
			vSBSetTh.Size = new System.Drawing.Size(17, 22);
			vSBSetTh.TabIndex = 12;
			vSBSetTh.Scroll += new ScrollEventHandler(vSBSetTh_Scroll);
			checkBox_vu.BackColor = Color.Transparent;
			checkBox_vu.ForeColor = Color.MidnightBlue;
			checkBox_vu.Location = new System.Drawing.Point(21, 466);
			checkBox_vu.Name = "checkBox_vu";
			checkBox_vu.Size = new System.Drawing.Size(126, 17);
			checkBox_vu.TabIndex = 15;
			checkBox_vu.Text = "Show Units in VU";
			checkBox_vu.UseVisualStyleBackColor = false;
			checkBox_vu.CheckedChanged += new EventHandler(checkBox_vu_CheckedChanged);
			tb_ResVal.Location = new System.Drawing.Point(264, 438);
			tb_ResVal.Multiline = true;
			tb_ResVal.Name = "tb_ResVal";
			tb_ResVal.ReadOnly = true;
			tb_ResVal.Size = new System.Drawing.Size(92, 23);
			tb_ResVal.TabIndex = 11;
			tb_ResVal.TextAlign = HorizontalAlignment.Right;
			tb_ResVal.MouseDoubleClick += new MouseEventHandler(tb_ResVal_MouseDoubleClick);
			vSBSetAttVal.LargeChange = 1;
			vSBSetAttVal.Location = new System.Drawing.Point(57, 438);
			vSBSetAttVal.Maximum = 6;
			vSBSetAttVal.Name = "vSBSetAttVal";
			vSBSetAttVal.Size = new System.Drawing.Size(17, 22);
			vSBSetAttVal.TabIndex = 12;
			vSBSetAttVal.Scroll += new ScrollEventHandler(vSBSetAttVal_Scroll);
			tb_AttVal.Location = new System.Drawing.Point(73, 437);
			tb_AttVal.MaxLength = 10;
			tb_AttVal.Multiline = true;
			tb_AttVal.Name = "tb_AttVal";
			tb_AttVal.ReadOnly = true;
			tb_AttVal.Size = new System.Drawing.Size(92, 23);
			tb_AttVal.TabIndex = 13;
			tb_AttVal.TextAlign = HorizontalAlignment.Right;
			tb_AttVal.MouseDoubleClick += new MouseEventHandler(tb_AttVal_MouseDoubleClick);
			vSBSetResVal.LargeChange = 1;
			vSBSetResVal.Location = new System.Drawing.Point(248, 439);
			vSBSetResVal.Maximum = 6;
			vSBSetResVal.Name = "vSBSetResVal";
			vSBSetResVal.Size = new System.Drawing.Size(17, 22);
			vSBSetResVal.TabIndex = 14;
			vSBSetResVal.Scroll += new ScrollEventHandler(vSBSetResVal_Scroll);
			pb_Limiter.BorderStyle = BorderStyle.Fixed3D;
			pb_Limiter.Cursor = Cursors.Default;
			pb_Limiter.Location = new System.Drawing.Point(86, 50);
			pb_Limiter.Name = "pb_Limiter";
			pb_Limiter.Size = new System.Drawing.Size(258, 258);
			pb_Limiter.TabIndex = 16;
			pb_Limiter.TabStop = false;
			pb_Limiter.MouseDown += new MouseEventHandler(pb_Limiter_MouseDown);
			pb_Limiter.MouseMove += new MouseEventHandler(pb_Limiter_MouseMove);
			pb_Limiter.MouseUp += new MouseEventHandler(pb_Limiter_MouseUp);
			Compre_Label.AutoSize = true;
			Compre_Label.BackColor = Color.Transparent;
			Compre_Label.Font = new System.Drawing.Font("Calibri", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Compre_Label.ForeColor = Color.MidnightBlue;
			Compre_Label.Location = new System.Drawing.Point(139, 4);
			Compre_Label.Name = "Compre_Label";
			Compre_Label.Size = new System.Drawing.Size(114, 26);
			Compre_Label.TabIndex = 17;
			Compre_Label.Text = "Compressor";
			opUnit_label.AutoSize = true;
			opUnit_label.BackColor = Color.Transparent;
			opUnit_label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			opUnit_label.ForeColor = Color.MidnightBlue;
			opUnit_label.Location = new System.Drawing.Point(30, 28);
			opUnit_label.Name = "opUnit_label";
			opUnit_label.Size = new System.Drawing.Size(83, 17);
			opUnit_label.TabIndex = 18;
			opUnit_label.Text = "Output(dBu)";
			IpUnit_Label.AutoSize = true;
			IpUnit_Label.BackColor = Color.Transparent;
			IpUnit_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			IpUnit_Label.ForeColor = Color.MidnightBlue;
			IpUnit_Label.Location = new System.Drawing.Point(166, 334);
			IpUnit_Label.Name = "IpUnit_Label";
			IpUnit_Label.Size = new System.Drawing.Size(111, 17);
			IpUnit_Label.TabIndex = 18;
			IpUnit_Label.Text = "Input Signal(dBu)";
			th_Label.AutoSize = true;
			th_Label.BackColor = Color.Transparent;
			th_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			th_Label.ForeColor = Color.MidnightBlue;
			th_Label.Location = new System.Drawing.Point(70, 368);
			th_Label.Name = "th_Label";
			th_Label.Size = new System.Drawing.Size(68, 17);
			th_Label.TabIndex = 18;
			th_Label.Text = "Threshold";
			Ratio_label.AutoSize = true;
			Ratio_label.BackColor = Color.Transparent;
			Ratio_label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Ratio_label.ForeColor = Color.MidnightBlue;
			Ratio_label.Location = new System.Drawing.Point(261, 369);
			Ratio_label.Name = "Ratio_label";
			Ratio_label.Size = new System.Drawing.Size(39, 17);
			Ratio_label.TabIndex = 18;
			Ratio_label.Text = "Ratio";
			Att_Label.AutoSize = true;
			Att_Label.BackColor = Color.Transparent;
			Att_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Att_Label.ForeColor = Color.MidnightBlue;
			Att_Label.Location = new System.Drawing.Point(70, 417);
			Att_Label.Name = "Att_Label";
			Att_Label.Size = new System.Drawing.Size(45, 17);
			Att_Label.TabIndex = 18;
			Att_Label.Text = "Attack";
			Rel_Label.AutoSize = true;
			Rel_Label.BackColor = Color.Transparent;
			Rel_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			Rel_Label.ForeColor = Color.MidnightBlue;
			Rel_Label.Location = new System.Drawing.Point(261, 417);
			Rel_Label.Name = "Rel_Label";
			Rel_Label.Size = new System.Drawing.Size(53, 17);
			Rel_Label.TabIndex = 18;
			Rel_Label.Text = "Release";
			O_20_Label.AutoSize = true;
			O_20_Label.BackColor = Color.Transparent;
			O_20_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_20_Label.ForeColor = Color.MidnightBlue;
			O_20_Label.Location = new System.Drawing.Point(51, 50);
			O_20_Label.Name = "O_20_Label";
			O_20_Label.Size = new System.Drawing.Size(29, 17);
			O_20_Label.TabIndex = 18;
			O_20_Label.Text = "+20";
			O_10_Label.AutoSize = true;
			O_10_Label.BackColor = Color.Transparent;
			O_10_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_10_Label.ForeColor = Color.MidnightBlue;
			O_10_Label.Location = new System.Drawing.Point(51, 90);
			O_10_Label.Name = "O_10_Label";
			O_10_Label.Size = new System.Drawing.Size(29, 17);
			O_10_Label.TabIndex = 18;
			O_10_Label.Text = "+10";
			O_0_Label.AutoSize = true;
			O_0_Label.BackColor = Color.Transparent;
			O_0_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_0_Label.ForeColor = Color.MidnightBlue;
			O_0_Label.Location = new System.Drawing.Point(51, 130);
			O_0_Label.Name = "O_0_Label";
			O_0_Label.Size = new System.Drawing.Size(15, 17);
			O_0_Label.TabIndex = 18;
			O_0_Label.Text = "0";
			O_I10_Label.AutoSize = true;
			O_I10_Label.BackColor = Color.Transparent;
			O_I10_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_I10_Label.ForeColor = Color.MidnightBlue;
			O_I10_Label.Location = new System.Drawing.Point(51, 170);
			O_I10_Label.Name = "O_I10_Label";
			O_I10_Label.Size = new System.Drawing.Size(26, 17);
			O_I10_Label.TabIndex = 18;
			O_I10_Label.Text = "-10";
			O_I20_Label.AutoSize = true;
			O_I20_Label.BackColor = Color.Transparent;
			O_I20_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_I20_Label.ForeColor = Color.MidnightBlue;
			O_I20_Label.Location = new System.Drawing.Point(48, 210);
			O_I20_Label.Name = "O_I20_Label";
			O_I20_Label.Size = new System.Drawing.Size(26, 17);
			O_I20_Label.TabIndex = 18;
			O_I20_Label.Text = "-20";
			O_I30_Label.AutoSize = true;
			O_I30_Label.BackColor = Color.Transparent;
			O_I30_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_I30_Label.ForeColor = Color.MidnightBlue;
			O_I30_Label.Location = new System.Drawing.Point(48, 250);
			O_I30_Label.Name = "O_I30_Label";
			O_I30_Label.Size = new System.Drawing.Size(26, 17);
			O_I30_Label.TabIndex = 18;
			O_I30_Label.Text = "-30";
			O_I40_Label.AutoSize = true;
			O_I40_Label.BackColor = Color.Transparent;
			O_I40_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			O_I40_Label.ForeColor = Color.MidnightBlue;
			O_I40_Label.Location = new System.Drawing.Point(48, 290);
			O_I40_Label.Name = "O_I40_Label";
			O_I40_Label.Size = new System.Drawing.Size(26, 17);
			O_I40_Label.TabIndex = 18;
			O_I40_Label.Text = "-40";
			I_I40_Label.AutoSize = true;
			I_I40_Label.BackColor = Color.Transparent;
			I_I40_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_I40_Label.ForeColor = Color.MidnightBlue;
			I_I40_Label.Location = new System.Drawing.Point(81, 311);
			I_I40_Label.Name = "I_I40_Label";
			I_I40_Label.Size = new System.Drawing.Size(26, 17);
			I_I40_Label.TabIndex = 18;
			I_I40_Label.Text = "-40";
			I_I30_Label.AutoSize = true;
			I_I30_Label.BackColor = Color.Transparent;
			I_I30_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_I30_Label.ForeColor = Color.MidnightBlue;
			I_I30_Label.Location = new System.Drawing.Point(121, 311);
			I_I30_Label.Name = "I_I30_Label";
			I_I30_Label.Size = new System.Drawing.Size(26, 17);
			I_I30_Label.TabIndex = 18;
			I_I30_Label.Text = "-30";
			I_I20_Label.AutoSize = true;
			I_I20_Label.BackColor = Color.Transparent;
			I_I20_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_I20_Label.ForeColor = Color.MidnightBlue;
			I_I20_Label.Location = new System.Drawing.Point(161, 311);
			I_I20_Label.Name = "I_I20_Label";
			I_I20_Label.Size = new System.Drawing.Size(26, 17);
			I_I20_Label.TabIndex = 18;
			I_I20_Label.Text = "-20";
			I_I10_Label.AutoSize = true;
			I_I10_Label.BackColor = Color.Transparent;
			I_I10_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_I10_Label.ForeColor = Color.MidnightBlue;
			I_I10_Label.Location = new System.Drawing.Point(201, 311);
			I_I10_Label.Name = "I_I10_Label";
			I_I10_Label.Size = new System.Drawing.Size(26, 17);
			I_I10_Label.TabIndex = 18;
			I_I10_Label.Text = "-10";
			I_0_Label.AutoSize = true;
			I_0_Label.BackColor = Color.Transparent;
			I_0_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_0_Label.ForeColor = Color.MidnightBlue;
			I_0_Label.Location = new System.Drawing.Point(248, 311);
			I_0_Label.Name = "I_0_Label";
			I_0_Label.Size = new System.Drawing.Size(15, 17);
			I_0_Label.TabIndex = 18;
			I_0_Label.Text = "0";
			I_10_Label.AutoSize = true;
			I_10_Label.BackColor = Color.Transparent;
			I_10_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_10_Label.ForeColor = Color.MidnightBlue;
			I_10_Label.Location = new System.Drawing.Point(278, 311);
			I_10_Label.Name = "I_10_Label";
			I_10_Label.Size = new System.Drawing.Size(29, 17);
			I_10_Label.TabIndex = 18;
			I_10_Label.Text = "+10";
			I_20_Label.AutoSize = true;
			I_20_Label.BackColor = Color.Transparent;
			I_20_Label.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			I_20_Label.ForeColor = Color.MidnightBlue;
			I_20_Label.Location = new System.Drawing.Point(318, 311);
			I_20_Label.Name = "I_20_Label";
			I_20_Label.Size = new System.Drawing.Size(29, 17);
			I_20_Label.TabIndex = 18;
			I_20_Label.Text = "+20";
			Bp_CB.Appearance = Appearance.Button;
			Bp_CB.AutoCheck = false;
			Bp_CB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Bp_CB.Location = new System.Drawing.Point(331, 19);
			Bp_CB.Name = "Bp_CB";
			Bp_CB.Size = new System.Drawing.Size(62, 22);
			Bp_CB.TabIndex = 19;
			Bp_CB.Text = "Bypass";
			Bp_CB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Bp_CB.UseVisualStyleBackColor = true;
			Bp_CB.Click += new EventHandler(Bp_CB_Click);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new System.Drawing.Size(408, 491);
			base.Controls.Add(Bp_CB);
			base.Controls.Add(Rel_Label);
			base.Controls.Add(Ratio_label);
			base.Controls.Add(Att_Label);
			base.Controls.Add(I_0_Label);
			base.Controls.Add(O_0_Label);
			base.Controls.Add(I_I10_Label);
			base.Controls.Add(O_I10_Label);
			base.Controls.Add(I_10_Label);
			base.Controls.Add(O_10_Label);
			base.Controls.Add(I_I40_Label);
			base.Controls.Add(O_I40_Label);
			base.Controls.Add(I_I30_Label);
			base.Controls.Add(O_I30_Label);
			base.Controls.Add(I_I20_Label);
			base.Controls.Add(O_I20_Label);
			base.Controls.Add(I_20_Label);
			base.Controls.Add(O_20_Label);
			base.Controls.Add(th_Label);
			base.Controls.Add(IpUnit_Label);
			base.Controls.Add(opUnit_label);
			base.Controls.Add(Compre_Label);
			base.Controls.Add(pb_Limiter);
			base.Controls.Add(checkBox_vu);
			base.Controls.Add(vSBSetResVal);
			base.Controls.Add(vSBSetRaVal);
			base.Controls.Add(tb_AttVal);
			base.Controls.Add(vSBSetAttVal);
			base.Controls.Add(tb_ThreVal);
			base.Controls.Add(tb_ResVal);
			base.Controls.Add(vSBSetTh);
			base.Controls.Add(tb_Ratio);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.Name = "FormLimiter";
			Text = "FormLimiter";
			base.FormClosed += new FormClosedEventHandler(FormLimiter_FormClosed);
			base.Paint += new PaintEventHandler(FormLimiter_Paint);
			((ISupportInitialize)pb_Limiter).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		private void pb_Limiter_MouseDown(object sender, MouseEventArgs e)
		{
			// The threshold handle is tested first, so if both handles overlap, the press grabs
			// the threshold.
			if (LimSetPath.IsVisible((float)e.X - (LimiterSLPoinX - 8f), (float)e.Y - (LimiterSLPoinY - 8f)))
			{
				LimigMousDownfg = 1;
				pb_Limiter.Cursor = Cursors.Hand;
			}
			else if (LimSetPath.IsVisible((float)e.X - (LimiterEndPoinX - 8f), (float)e.Y - (LimiterEndPoinY - 8f)))
			{
				LimigMousDownfg = 2;
				pb_Limiter.Cursor = Cursors.Hand;
			}
		}

		private void pb_Limiter_MouseMove(object sender, MouseEventArgs e)
		{
			// With no drag active, only the cursor shape is updated to show when a handle is under
			// the mouse.
			if (LimigMousDownfg == 0)
			{
				if (LimSetPath.IsVisible((float)e.X - (LimiterSLPoinX - 8f), (float)e.Y - (LimiterSLPoinY - 8f)))
				{
					pb_Limiter.Cursor = Cursors.Hand;
				}
				else if (LimSetPath.IsVisible((float)e.X - (LimiterEndPoinX - 8f), (float)e.Y - (LimiterEndPoinY - 8f)))
				{
					pb_Limiter.Cursor = Cursors.Hand;
				}
				else
				{
					pb_Limiter.Cursor = Cursors.Default;
				}
			}
			else if (LimigMousDownfg == 1)
			{
				// Mouse X is converted back to dB with round-half-up and clamped to -20..20; for
				// example, X = 130 gives (130 - 166)/4 = -9. The device is updated only when the
				// rounded value changes, so small moves send nothing.
				TempLimiTh = (int)Math.Floor(((float)e.X - 166f) / 4f + 0.5f);
				if (TempLimiTh < -20)
				{
					TempLimiTh = -20;
				}
				else if (TempLimiTh > 20)
				{
					TempLimiTh = 20;
				}
				if (TempLimiTh != pMainForm.Limthreshold[ConID - 4])
				{
					pMainForm.Limthreshold[ConID - 4] = (sbyte)TempLimiTh;
					pMainForm.UpdateDeviceLimiter((byte)ConID);
					UpdateUI();
				}
			}
			else if (LimigMousDownfg == 2)
			{
				// Ratio zones are tested from index 8 down to 0, and the first entry whose stored
				// Y the mouse reaches or passes wins. A mouse above fRatioYPoin[0] leaves the
				// ratio unchanged.
				if ((float)e.Y >= fRatioYPoin[8])
				{
					if (pMainForm.LimRatio[ConID - 4] != 8)
					{
						pMainForm.LimRatio[ConID - 4] = 8;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[7])
				{
					if (pMainForm.LimRatio[ConID - 4] != 7)
					{
						pMainForm.LimRatio[ConID - 4] = 7;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[6])
				{
					if (pMainForm.LimRatio[ConID - 4] != 6)
					{
						pMainForm.LimRatio[ConID - 4] = 6;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[5])
				{
					if (pMainForm.LimRatio[ConID - 4] != 5)
					{
						pMainForm.LimRatio[ConID - 4] = 5;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[4])
				{
					if (pMainForm.LimRatio[ConID - 4] != 4)
					{
						pMainForm.LimRatio[ConID - 4] = 4;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[3])
				{
					if (pMainForm.LimRatio[ConID - 4] != 3)
					{
						pMainForm.LimRatio[ConID - 4] = 3;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[2])
				{
					if (pMainForm.LimRatio[ConID - 4] != 2)
					{
						pMainForm.LimRatio[ConID - 4] = 2;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[1])
				{
					if (pMainForm.LimRatio[ConID - 4] != 1)
					{
						pMainForm.LimRatio[ConID - 4] = 1;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
						UpdateUI();
					}
				}
				else if ((float)e.Y >= fRatioYPoin[0] && pMainForm.LimRatio[ConID - 4] != 0)
				{
					pMainForm.LimRatio[ConID - 4] = 0;
					pMainForm.UpdateDeviceLimiter((byte)ConID);
					UpdateUI();
				}
			}
		}

		private void pb_Limiter_MouseUp(object sender, MouseEventArgs e)
		{
			// Ending the drag here means a release outside the picture box is not seen, so the
			// drag state stays set until the next mouse up on it.
			LimigMousDownfg = 0;
		}

		/// <summary>
		/// Sets the window title from ConID and all captions in the language chosen by LangFg. A
		/// LangFg other than 0 or 1 returns without changing anything, and a ConID outside 4..11
		/// keeps the previous title.
		/// </summary>
		public void SetLang()
		{
			if (pMainForm.LangFg == 0)
			{
				switch (ConID)
				{
				case 4:
					Text = "Output 1   Limiter";
					break;
				case 5:
					Text = "Output 2   Limiter";
					break;
				case 6:
					Text = "Output 3   Limiter";
					break;
				case 7:
					Text = "Output 4   Limiter";
					break;
				case 8:
					Text = "Output 5   Limiter";
					break;
				case 9:
					Text = "Output 6   Limiter";
					break;
				case 10:
					Text = "Output 7   Limiter";
					break;
				case 11:
					Text = "Output 8   Limiter";
					break;
				}
				Compre_Label.Text = "Compressor";
				th_Label.Text = "Threshold";
				Ratio_label.Text = "Ratio";
				Att_Label.Text = "Attack";
				Rel_Label.Text = "Release";
				checkBox_vu.Text = "Show Units in VU";
				Bp_CB.Text = "Bypass";
				if (!checkBox_vu.Checked)
				{
					opUnit_label.Text = "Output(dBu)";
					IpUnit_Label.Text = "Input Signal(dBu)";
				}
				else
				{
					opUnit_label.Text = "Output(VU)";
					IpUnit_Label.Text = "Input Signal(VU)";
				}
			}
			else
			{
				if (pMainForm.LangFg != 1)
				{
					return;
				}
				switch (ConID)
				{
				case 4:
					Text = "输出 1   压限器";
					break;
				case 5:
					Text = "输出 2   压限器";
					break;
				case 6:
					Text = "输出 3   压限器";
					break;
				case 7:
					Text = "输出 4   压限器";
					break;
				case 8:
					Text = "输出 5   压限器";
					break;
				case 9:
					Text = "输出 6   压限器";
					break;
				case 10:
					Text = "输出 7   压限器";
					break;
				case 11:
					Text = "输出 8   压限器";
					break;
				}
				Compre_Label.Text = "压限";
				th_Label.Text = "阀值";
				Ratio_label.Text = "比率";
				Att_Label.Text = "启动时间";
				Rel_Label.Text = "释放时间";
				checkBox_vu.Text = "使用VU单位显示";
				Bp_CB.Text = "旁通";
				if (!checkBox_vu.Checked)
				{
					opUnit_label.Text = "输出(dBu)";
					IpUnit_Label.Text = "输入信号(dBu)";
				}
				else
				{
					opUnit_label.Text = "输出(VU)";
					IpUnit_Label.Text = "输入信号(VU)";
				}
			}
		}

		private void tb_AttVal_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			tb_AttVal.SelectAll();
		}

		private void tb_Ratio_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			tb_Ratio.SelectAll();
		}

		private void tb_ResVal_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			tb_ResVal.SelectAll();
		}

		/// <summary>
		/// Enter commits the typed threshold the same way leaving the box does. UpdateUI then
		/// rewrites the box from the stored value, which also replaces text that failed to parse.
		/// </summary>
		private void tb_ThreVal_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (pMainForm.filterInPutFerData(tb_ThreVal.Text, out InputThresholdf))
				{
					if (checkBox_vu.Checked)
					{
						// A VU entry is converted back to dBu by adding 4; for example, -14 VU is
						// stored as -10 dBu.
						InputThresholdf += 4f;
					}
					// Floor(x + 0.5) rounds halves upward: 2.5 becomes 3 and -2.5 becomes -2. The
					// clamp then keeps the value within the sbyte threshold range of -20..20.
					InputThresholdI = (int)Math.Floor(InputThresholdf + 0.5f);
					if (InputThresholdI < -20)
					{
						InputThresholdI = -20;
					}
					else if (InputThresholdI > 20)
					{
						InputThresholdI = 20;
					}
					if (InputThresholdI != pMainForm.Limthreshold[ConID - 4])
					{
						pMainForm.Limthreshold[ConID - 4] = (sbyte)InputThresholdI;
						pMainForm.UpdateDeviceLimiter((byte)ConID);
					}
				}
				UpdateUI();
			}
		}

		private void tb_ThreVal_Leave(object sender, EventArgs e)
		{
			// Same parse, convert, round and clamp as the Enter key path, run when focus leaves
			// the box.
			if (pMainForm.filterInPutFerData(tb_ThreVal.Text, out InputThresholdf))
			{
				if (checkBox_vu.Checked)
				{
					InputThresholdf += 4f;
				}
				InputThresholdI = (int)Math.Floor(InputThresholdf + 0.5f);
				if (InputThresholdI < -20)
				{
					InputThresholdI = -20;
				}
				else if (InputThresholdI > 20)
				{
					InputThresholdI = 20;
				}
				if (InputThresholdI != pMainForm.Limthreshold[ConID - 4])
				{
					pMainForm.Limthreshold[ConID - 4] = (sbyte)InputThresholdI;
					pMainForm.UpdateDeviceLimiter((byte)ConID);
				}
			}
			UpdateUI();
		}

		private void tb_ThreVal_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			tb_ThreVal.SelectAll();
		}

		/// <summary>
		/// The curve is drawn before the ratio hit points are recomputed. Both read the current
		/// threshold, so the order does not change their results. Scroll values are inverted so
		/// that moving a bar upward raises the setting: threshold uses the negated value, ratio 8 -
		/// index, and attack/release 6 - index.
		/// </summary>
		public void UpdateUI()
		{
			DrawLimiterpb();
			CalLimiterRatioChePoin();
			vSBSetTh.Value = -(int)pMainForm.Limthreshold[ConID - 4];
			vSBSetRaVal.Value = 8 - pMainForm.LimRatio[ConID - 4];
			vSBSetAttVal.Value = 6 - pMainForm.Limattack[ConID - 4];
			vSBSetResVal.Value = 6 - pMainForm.LimDecay[ConID - 4];
			tb_Ratio.Text = pMainForm.Limiter_Ratiostr[pMainForm.LimRatio[ConID - 4]];
			tb_AttVal.Text = pMainForm.Limiter_Attstr[pMainForm.Limattack[ConID - 4]];
			tb_ResVal.Text = pMainForm.Limiter_Relstr[pMainForm.LimDecay[ConID - 4]];
			if (!checkBox_vu.Checked)
			{
				tb_ThreVal.Text = pMainForm.Limthreshold[ConID - 4].ToString(CultureInfo.CurrentCulture) + " dBu";
			}
			else
			{
				tb_ThreVal.Text = (pMainForm.Limthreshold[ConID - 4] - 4).ToString(CultureInfo.CurrentCulture) + " VU";
			}
			// Bypass is shown as a checked button with the bypass image whenever Limstatus is not
			// 1.
			if (pMainForm.Limstatus[ConID - 4] == 1)
			{
				Bp_CB.Checked = false;
				Bp_CB.Image = pMainForm.Img_NoBypass;
			}
			else
			{
				Bp_CB.Checked = true;
				Bp_CB.Image = pMainForm.Img_Bypass;
			}
		}

		private void vSBSetAttVal_Scroll(object sender, ScrollEventArgs e)
		{
			// Reverses the 6 - index mapping; for example, scroll value 2 stores attack index 4.
			// Nothing is sent when the value is unchanged.
			if (vSBSetAttVal.Value != 6 - pMainForm.Limattack[ConID - 4])
			{
				pMainForm.Limattack[ConID - 4] = (byte)(6 - vSBSetAttVal.Value);
				pMainForm.UpdateDeviceLimiter((byte)ConID);
				UpdateUI();
			}
		}

		private void vSBSetRaVal_Scroll(object sender, ScrollEventArgs e)
		{
			// Scroll value 0 is ratio index 8 and value 8 is index 0, matching the inversion
			// UpdateUI applies.
			if (vSBSetRaVal.Value != 8 - pMainForm.LimRatio[ConID - 4])
			{
				pMainForm.LimRatio[ConID - 4] = (byte)(8 - vSBSetRaVal.Value);
				pMainForm.UpdateDeviceLimiter((byte)ConID);
				UpdateUI();
			}
		}

		private void vSBSetResVal_Scroll(object sender, ScrollEventArgs e)
		{
			// Release uses the same 6 - index mapping as attack, stored in LimDecay.
			if (vSBSetResVal.Value != 6 - pMainForm.LimDecay[ConID - 4])
			{
				pMainForm.LimDecay[ConID - 4] = (byte)(6 - vSBSetResVal.Value);
				pMainForm.UpdateDeviceLimiter((byte)ConID);
				UpdateUI();
			}
		}

		private void vSBSetTh_Scroll(object sender, ScrollEventArgs e)
		{
			// The bar's value is the negated threshold; for example, scroll value 5 stores -5 dB.
			// The bar's -20..20 range keeps the value in range for the sbyte.
			if (vSBSetTh.Value != -(int)pMainForm.Limthreshold[ConID - 4])
			{
				pMainForm.Limthreshold[ConID - 4] = (sbyte)(-vSBSetTh.Value);
				pMainForm.UpdateDeviceLimiter((byte)ConID);
				UpdateUI();
			}
		}
	}
}
