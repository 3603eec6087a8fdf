/*
 * Edits one channel's delay, stored as an integer count in pMainForm.ChDelayTime[ConID], and shows
 * it as a slider and in milliseconds, metres and feet. It also edits the shared air temperature
 * pMainForm.SysTemperature in Celsius or Fahrenheit. Each edit path (dragging the slider, pressing
 * Enter in a box, or leaving a box) turns its input into a count at 48 counts per millisecond and
 * clamps it to the slider range. It then writes the count to the main form and asks the main form
 * to push it to the device only when the count changed. UpdateUI is the single place that turns
 * the stored count and temperature back into text, and it also recomputes the speed of sound that
 * the metre and feet handlers divide by.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace DSP_Software
{
		public class FormDelay : Form
		{
				private IContainer components;
				/// <summary>
				/// Channel index into the main form's per-channel arrays; SetLang titles 0–3 as
				/// inputs A–D and 4–11 as outputs 1–8.
				/// </summary>
				private int ConID;
				private Label Delay_label;
				private Label Delay_Labelms;
				private Label Temp_label;
				private Label Min_label;
				private Label Max_label;
				private float Delayft;
				private float Delaym;
				/// <summary>
				/// Stored count divided by 48, in milliseconds; UpdateUI derives Delaym and Delayft
				/// from it.
				/// </summary>
				private float DelayTime;
				private HScrollBar DelayTSBar;
				private TextBox DelayValft;
				private TextBox DelayValm;
				private TextBox DelayValms;
				private float FahrenheitTemperature;
				/// <summary>
				/// Scratch values for a typed delay: InputDelayfTS is the count before truncation,
				/// and InputDelayTS is the count after clamping.
				/// </summary>
				private float InputDelayft;
				private float InputDelayfTS;
				private float InputDelaym;
				private float InputDelayms;
				private int InputDelayTS;
				private float InputTemperature;
				private MainForm pMainForm;
				/// <summary>
				/// Speed of sound in metres per second at SysTemperature, refreshed by each
				/// UpdateUI call; the metre and feet handlers use the value from the last refresh.
				/// </summary>
				private float Sonic;
				private RadioButton TCelsius;
				private TextBox Temperature;
				/// <summary>
				/// True when the temperature box shows and accepts Fahrenheit; it starts false and
				/// only the two radio-button handlers change it.
				/// </summary>
				private bool TempUnitsF;
				private RadioButton TFahrenheit;

				public FormDelay(MainForm pForm, int ChID)
				{
						this.pMainForm = pForm;
						this.ConID = ChID;
						this.InitializeComponent();
						this.Icon = this.pMainForm.FormIco;
						this.SetLang();
						// The range depends on the channel: ConID 0–3 get 32761 counts (about
						// 682.5 ms), and 4–11 get 1023 (about 21.3 ms). Any other ConID keeps
						// 32767 from InitializeComponent. UpdateUI must come after this so the bar
						// Value is loaded against the final Maximum and Sonic is set before any
						// metre or feet entry.
						if (this.ConID < 4)
						{
								this.DelayTSBar.Maximum = 32761;
						}
						else if (this.ConID < 12)
						{
								this.DelayTSBar.Maximum = 1023;
						}
						this.UpdateUI();
				}

				/// <summary>
				/// Scroll fires repeatedly while dragging, so the count is compared first to avoid
				/// resending an unchanged value to the device; with LargeChange 1 a track click
				/// also moves one count, which is 1/48 ms.
				/// </summary>
				private void DelayTSBar_Scroll(object sender, ScrollEventArgs e)
				{
						if (this.DelayTSBar.Value != this.pMainForm.ChDelayTime[this.ConID])
						{
								this.pMainForm.ChDelayTime[this.ConID] = this.DelayTSBar.Value;
								this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
								this.UpdateUI();
						}
				}

				/// <summary>
				/// Feet entry, acting on Enter only. Feet are divided by 3.28084 to get metres,
				/// divided by Sonic to get seconds, times 1000 to get ms, and times 48 to get
				/// counts; adding 0.5 before truncation rounds to the nearest count. At 20 °C
				/// (Sonic ≈ 343.28): 10 ft → 3.048 m → 8.879 ms → 426.7 → 426.
				/// </summary>
				private void DelayValft_KeyDown(object sender, KeyEventArgs e)
				{
						if (e.KeyCode == Keys.Return)
						{
								if (this.pMainForm.filterInPutFerData(this.DelayValft.Text, out this.InputDelayft))
								{
										this.InputDelayms = this.InputDelayft / 3.28084f / this.Sonic * 1000f;
										this.InputDelayfTS = this.InputDelayms * 48f + 0.5f;
										this.InputDelayTS = (int)this.InputDelayfTS;
										// A negative input gives a negative count (the cast
										// truncates toward zero), which becomes 0; a too-large
										// input is held at the bar's Maximum so UpdateUI can
										// assign it to Value.
										if (this.InputDelayTS < 0)
										{
												this.InputDelayTS = 0;
										}
										else if (this.InputDelayTS > this.DelayTSBar.Maximum)
										{
												this.InputDelayTS = this.DelayTSBar.Maximum;
										}
										if (this.pMainForm.ChDelayTime[this.ConID] != this.InputDelayTS)
										{
												this.pMainForm.ChDelayTime[this.ConID] = this.InputDelayTS;
												this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
										}
								}
								// Runs even when parsing fails, so the box is rewritten from the
								// stored count and the rejected text disappears.
								this.UpdateUI();
						}
				}

				/// <summary>
				/// Same conversion and clamping as the Enter handler, applied when focus leaves the
				/// box, so a typed value takes effect without pressing Enter.
				/// </summary>
				private void DelayValft_Leave(object sender, EventArgs e)
				{
						if (this.pMainForm.filterInPutFerData(this.DelayValft.Text, out this.InputDelayft))
						{
								this.InputDelayms = this.InputDelayft / 3.28084f / this.Sonic * 1000f;
								this.InputDelayfTS = this.InputDelayms * 48f + 0.5f;
								this.InputDelayTS = (int)this.InputDelayfTS;
								if (this.InputDelayTS < 0)
								{
										this.InputDelayTS = 0;
								}
								else if (this.InputDelayTS > this.DelayTSBar.Maximum)
								{
										this.InputDelayTS = this.DelayTSBar.Maximum;
								}
								if (this.pMainForm.ChDelayTime[this.ConID] != this.InputDelayTS)
								{
										this.pMainForm.ChDelayTime[this.ConID] = this.InputDelayTS;
										this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
								}
						}
						this.UpdateUI();
				}

				private void DelayValft_MouseDoubleClick(object sender, MouseEventArgs e)
				{
						this.DelayValft.SelectAll();
				}

				/// <summary>
				/// Metre entry skips the feet factor: at 343.28 m/s, 1 m → 2.913 ms → 139.8 + 0.5 =
				/// 140.3 → 140 counts.
				/// </summary>
				private void DelayValm_KeyDown(object sender, KeyEventArgs e)
				{
						if (e.KeyCode == Keys.Return)
						{
								if (this.pMainForm.filterInPutFerData(this.DelayValm.Text, out this.InputDelaym))
								{
										this.InputDelayms = this.InputDelaym / this.Sonic * 1000f;
										this.InputDelayfTS = this.InputDelayms * 48f + 0.5f;
										this.InputDelayTS = (int)this.InputDelayfTS;
										if (this.InputDelayTS < 0)
										{
												this.InputDelayTS = 0;
										}
										else if (this.InputDelayTS > this.DelayTSBar.Maximum)
										{
												this.InputDelayTS = this.DelayTSBar.Maximum;
										}
										if (this.pMainForm.ChDelayTime[this.ConID] != this.InputDelayTS)
										{
												this.pMainForm.ChDelayTime[this.ConID] = this.InputDelayTS;
												this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
										}
								}
								this.UpdateUI();
						}
				}

				/// <summary>
				/// Same metre conversion as the Enter handler, applied when focus leaves the box.
				/// </summary>
				private void DelayValm_Leave(object sender, EventArgs e)
				{
						if (this.pMainForm.filterInPutFerData(this.DelayValm.Text, out this.InputDelaym))
						{
								this.InputDelayms = this.InputDelaym / this.Sonic * 1000f;
								this.InputDelayfTS = this.InputDelayms * 48f + 0.5f;
								this.InputDelayTS = (int)this.InputDelayfTS;
								if (this.InputDelayTS < 0)
								{
										this.InputDelayTS = 0;
								}
								else if (this.InputDelayTS > this.DelayTSBar.Maximum)
								{
										this.InputDelayTS = this.DelayTSBar.Maximum;
								}
								if (this.pMainForm.ChDelayTime[this.ConID] != this.InputDelayTS)
								{
										this.pMainForm.ChDelayTime[this.ConID] = this.InputDelayTS;
										this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
								}
						}
						this.UpdateUI();
				}

				private void DelayValm_MouseDoubleClick(object sender, MouseEventArgs e)
				{
						this.DelayValm.SelectAll();
				}

				/// <summary>
				/// Milliseconds map straight to counts, e.g. 2.5 ms → 120 + 0.5 = 120.5 → 120.
				/// </summary>
				private void DelayValms_KeyDown(object sender, KeyEventArgs e)
				{
						if (e.KeyCode == Keys.Return)
						{
								if (this.pMainForm.filterInPutFerData(this.DelayValms.Text, out this.InputDelayms))
								{
										this.InputDelayfTS = this.InputDelayms * 48f + 0.5f;
										this.InputDelayTS = (int)this.InputDelayfTS;
										if (this.InputDelayTS < 0)
										{
												this.InputDelayTS = 0;
										}
										else if (this.InputDelayTS > this.DelayTSBar.Maximum)
										{
												this.InputDelayTS = this.DelayTSBar.Maximum;
										}
										if (this.pMainForm.ChDelayTime[this.ConID] != this.InputDelayTS)
										{
												this.pMainForm.ChDelayTime[this.ConID] = this.InputDelayTS;
												this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
										}
								}
								this.UpdateUI();
						}
				}

				/// <summary>
				/// Same millisecond conversion as the Enter handler, applied when focus leaves the
				/// box.
				/// </summary>
				private void DelayValms_Leave(object sender, EventArgs e)
				{
						if (this.pMainForm.filterInPutFerData(this.DelayValms.Text, out this.InputDelayms))
						{
								this.InputDelayfTS = this.InputDelayms * 48f + 0.5f;
								this.InputDelayTS = (int)this.InputDelayfTS;
								if (this.InputDelayTS < 0)
								{
										this.InputDelayTS = 0;
								}
								else if (this.InputDelayTS > this.DelayTSBar.Maximum)
								{
										this.InputDelayTS = this.DelayTSBar.Maximum;
								}
								if (this.pMainForm.ChDelayTime[this.ConID] != this.InputDelayTS)
								{
										this.pMainForm.ChDelayTime[this.ConID] = this.InputDelayTS;
										this.pMainForm.UpdateDeviceDelay((byte)this.ConID);
								}
						}
						this.UpdateUI();
				}

				private void DelayValms_MouseDoubleClick(object sender, MouseEventArgs e)
				{
						this.DelayValms.SelectAll();
				}

				protected override void Dispose(bool disposing)
				{
						if (disposing && this.components != null)
						{
								this.components.Dispose();
						}
						base.Dispose(disposing);
				}

				/// <summary>
				/// Clears this channel's open flag on the main form so the flag no longer marks
				/// this editor as open.
				/// </summary>
				private void FormDelay_FormClosed(object sender, FormClosedEventArgs e)
				{
						this.pMainForm.OpenDelayFormFg[this.ConID] = false;
				}

				/// <summary>
				/// Paints a 45° grey gradient over the form's full size behind the transparent
				/// labels and radio buttons; the brush is disposed after each paint.
				/// </summary>
				private void FormDelay_Paint(object sender, PaintEventArgs e)
				{
						Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
						LinearGradientBrush lgb = new LinearGradientBrush(rect, Color.FromArgb(166, 166, 168), Color.FromArgb(186, 188, 185), 45f);
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
						e.Graphics.FillRectangle(lgb, rect);
						lgb.Dispose();
				}

				/// <summary>
				/// AutoCheck is off on both radio buttons, so a click changes nothing by itself;
				/// the click handlers flip TempUnitsF and UpdateUI sets Checked. The bar's Maximum
				/// of 32767 set here is replaced in the constructor for ConID 0–11.
				/// </summary>
				private void InitializeComponent()
				{
						this.TFahrenheit = new RadioButton();
						this.TCelsius = new RadioButton();
						this.Temperature = new TextBox();
						this.DelayValm = new TextBox();
						this.DelayValft = new TextBox();
						this.DelayValms = new TextBox();
						this.DelayTSBar = new HScrollBar();
						this.Delay_label = new Label();
						this.Delay_Labelms = new Label();
						this.Min_label = new Label();
						this.Max_label = new Label();
						this.Temp_label = new Label();
						base.SuspendLayout();
						this.TFahrenheit.AutoCheck = false;
						this.TFahrenheit.BackColor = Color.Transparent;
						this.TFahrenheit.ForeColor = Color.MidnightBlue;
						this.TFahrenheit.Location = new Point(115, 167);
						this.TFahrenheit.Name = "TFahrenheit";
						this.TFahrenheit.Size = new Size(89, 17);
						this.TFahrenheit.TabIndex = 13;
						this.TFahrenheit.Text = "Fahrenheit";
						this.TFahrenheit.UseVisualStyleBackColor = false;
						this.TFahrenheit.Click += this.TFahrenheit_Click;
						this.TCelsius.AutoCheck = false;
						this.TCelsius.BackColor = Color.Transparent;
						this.TCelsius.ForeColor = Color.MidnightBlue;
						this.TCelsius.Location = new Point(40, 167);
						this.TCelsius.Name = "TCelsius";
						this.TCelsius.Size = new Size(71, 17);
						this.TCelsius.TabIndex = 12;
						this.TCelsius.Text = "Celsius";
						this.TCelsius.UseVisualStyleBackColor = false;
						this.TCelsius.Click += this.TCelsius_Click;
						this.Temperature.Location = new Point(216, 145);
						this.Temperature.MaxLength = 8;
						this.Temperature.Name = "Temperature";
						this.Temperature.Size = new Size(80, 21);
						this.Temperature.TabIndex = 11;
						this.Temperature.KeyDown += this.Temperature_KeyDown;
						this.Temperature.Leave += this.Temperature_Leave;
						this.Temperature.MouseDoubleClick += this.Temperature_MouseDoubleClick;
						this.DelayValm.Location = new Point(216, 105);
						this.DelayValm.MaxLength = 10;
						this.DelayValm.Name = "DelayValm";
						this.DelayValm.Size = new Size(80, 21);
						this.DelayValm.TabIndex = 10;
						this.DelayValm.KeyDown += this.DelayValm_KeyDown;
						this.DelayValm.Leave += this.DelayValm_Leave;
						this.DelayValm.MouseDoubleClick += this.DelayValm_MouseDoubleClick;
						this.DelayValft.Location = new Point(128, 105);
						this.DelayValft.MaxLength = 10;
						this.DelayValft.Name = "DelayValft";
						this.DelayValft.Size = new Size(80, 21);
						this.DelayValft.TabIndex = 9;
						this.DelayValft.KeyDown += this.DelayValft_KeyDown;
						this.DelayValft.Leave += this.DelayValft_Leave;
						this.DelayValft.MouseDoubleClick += this.DelayValft_MouseDoubleClick;
						this.DelayValms.Location = new Point(40, 105);
						this.DelayValms.MaxLength = 10;
						this.DelayValms.Name = "DelayValms";
						this.DelayValms.Size = new Size(80, 21);
						this.DelayValms.TabIndex = 8;
						this.DelayValms.KeyDown += this.DelayValms_KeyDown;
						this.DelayValms.Leave += this.DelayValms_Leave;
						this.DelayValms.MouseDoubleClick += this.DelayValms_MouseDoubleClick;
						this.DelayTSBar.LargeChange = 1;
						this.DelayTSBar.Location = new Point(48, 64);
						this.DelayTSBar.Maximum = 32767;
						this.DelayTSBar.Name = "DelayTSBar";
						this.DelayTSBar.Size = new Size(239, 16);
						this.DelayTSBar.TabIndex = 7;
						this.DelayTSBar.Scroll += this.DelayTSBar_Scroll;
						this.Delay_label.AutoSize = true;
						this.Delay_label.BackColor = Color.Transparent;
						this.Delay_label.Font = new Font("Calibri", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
						this.Delay_label.ForeColor = Color.MidnightBlue;
						this.Delay_label.Location = new Point(12, 9);
						this.Delay_label.Name = "Delay_Label";
						this.Delay_label.Size = new Size(135, 26);
						this.Delay_label.TabIndex = 14;
						this.Delay_label.Text = "Speaker Delay";
						this.Delay_Labelms.AutoSize = true;
						this.Delay_Labelms.BackColor = Color.Transparent;
						this.Delay_Labelms.Font = new Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
						this.Delay_Labelms.ForeColor = Color.MidnightBlue;
						this.Delay_Labelms.Location = new Point(29, 41);
						this.Delay_Labelms.Name = "Dealy_1label";
						this.Delay_Labelms.Size = new Size(56, 17);
						this.Delay_Labelms.TabIndex = 15;
						this.Delay_Labelms.Text = "Delay：";
						this.Min_label.AutoSize = true;
						this.Min_label.BackColor = Color.Transparent;
						this.Min_label.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
						this.Min_label.ForeColor = Color.MidnightBlue;
						this.Min_label.Location = new Point(44, 83);
						this.Min_label.Name = "Min_label";
						this.Min_label.Size = new Size(30, 17);
						this.Min_label.TabIndex = 16;
						this.Min_label.Text = "Min";
						this.Max_label.AutoSize = true;
						this.Max_label.BackColor = Color.Transparent;
						this.Max_label.Font = new Font("Calibri", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
						this.Max_label.ForeColor = Color.MidnightBlue;
						this.Max_label.Location = new Point(270, 83);
						this.Max_label.Name = "Max_label";
						this.Max_label.Size = new Size(33, 17);
						this.Max_label.TabIndex = 16;
						this.Max_label.Text = "Max";
						this.Temp_label.AutoSize = true;
						this.Temp_label.BackColor = Color.Transparent;
						this.Temp_label.Font = new Font("Calibri", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
						this.Temp_label.ForeColor = Color.MidnightBlue;
						this.Temp_label.Location = new Point(29, 145);
						this.Temp_label.Name = "Temp_label";
						this.Temp_label.Size = new Size(99, 17);
						this.Temp_label.TabIndex = 15;
						this.Temp_label.Text = "Temperature：";
						base.AutoScaleMode = AutoScaleMode.None;
						base.ClientSize = new Size(340, 266);
						base.Controls.Add(this.Max_label);
						base.Controls.Add(this.Min_label);
						base.Controls.Add(this.Temp_label);
						base.Controls.Add(this.Delay_Labelms);
						base.Controls.Add(this.Delay_label);
						base.Controls.Add(this.TFahrenheit);
						base.Controls.Add(this.TCelsius);
						base.Controls.Add(this.Temperature);
						base.Controls.Add(this.DelayValm);
						base.Controls.Add(this.DelayValft);
						base.Controls.Add(this.DelayValms);
						base.Controls.Add(this.DelayTSBar);
						base.FormBorderStyle = FormBorderStyle.FixedSingle;
						base.MaximizeBox = false;
						base.Name = "FormDelay";
						this.Text = "Delay";
						base.FormClosed += this.FormDelay_FormClosed;
						base.Paint += this.FormDelay_Paint;
						base.ResumeLayout(false);
						base.PerformLayout();
				}

				/// <summary>
				/// LangFg 0 selects English texts and 1 selects Chinese; any other value leaves
				/// every text as it is. A ConID outside 0–11 keeps the title "Delay".
				/// </summary>
				public void SetLang()
				{
						if (this.pMainForm.LangFg == 0)
						{
								switch (this.ConID)
								{
										case 0:
												this.Text = "Input A   Speaker Delay";
												break;
										case 1:
												this.Text = "Input B   Speaker Delay";
												break;
										case 2:
												this.Text = "Input C   Speaker Delay";
												break;
										case 3:
												this.Text = "Input D   Speaker Delay";
												break;
										case 4:
												this.Text = "Output 1   Speaker Delay";
												break;
										case 5:
												this.Text = "Output 2   Speaker Delay";
												break;
										case 6:
												this.Text = "Output 3   Speaker Delay";
												break;
										case 7:
												this.Text = "Output 4   Speaker Delay";
												break;
										case 8:
												this.Text = "Output 5   Speaker Delay";
												break;
										case 9:
												this.Text = "Output 6   Speaker Delay";
												break;
										case 10:
												this.Text = "Output 7   Speaker Delay";
												break;
										case 11:
												this.Text = "Output 8   Speaker Delay";
												break;
								}
								this.Delay_label.Text = "Speaker Delay";
								this.Delay_Labelms.Text = "Delay：";
								this.Min_label.Text = "Min";
								this.Max_label.Text = "Max";
								this.Temp_label.Text = "Temperature：";
								this.TCelsius.Text = "Celsius";
								this.TFahrenheit.Text = "Fahrenheit";
						}
						else if (this.pMainForm.LangFg == 1)
						{
								switch (this.ConID)
								{
										case 0:
												this.Text = "输入 A   扬声器延时";
												break;
										case 1:
												this.Text = "输入 B   扬声器延时";
												break;
										case 2:
												this.Text = "输入 C   扬声器延时";
												break;
										case 3:
												this.Text = "输入 D   扬声器延时";
												break;
										case 4:
												this.Text = "输出 1   扬声器延时";
												break;
										case 5:
												this.Text = "输出 2   扬声器延时";
												break;
										case 6:
												this.Text = "输出 3   扬声器延时";
												break;
										case 7:
												this.Text = "输出 4   扬声器延时";
												break;
										case 8:
												this.Text = "输出 5   扬声器延时";
												break;
										case 9:
												this.Text = "输出 6   扬声器延时";
												break;
										case 10:
												this.Text = "输出 7   扬声器延时";
												break;
										case 11:
												this.Text = "输出 8   扬声器延时";
												break;
								}
								this.Delay_label.Text = "扬声器延时";
								this.Delay_Labelms.Text = "延时：";
								this.Min_label.Text = "小";
								this.Max_label.Text = "大";
								this.Temp_label.Text = "温度：";
								this.TCelsius.Text = "摄氏";
								this.TFahrenheit.Text = "华氏";
						}
				}

				/// <summary>
				/// Acts only on a real change of unit. SysTemperature is always kept in Celsius, so
				/// switching units changes only the display.
				/// </summary>
				private void TCelsius_Click(object sender, EventArgs e)
				{
						if (this.TempUnitsF)
						{
								this.TempUnitsF = false;
								this.UpdateUI();
						}
				}

				/// <summary>
				/// The input is clamped in the unit shown, then Fahrenheit is converted with 5/9.
				/// The limits 13.73–211.73 °F equal −10.15–99.85 °C, e.g. (211.73 − 32) × 5/9 =
				/// 99.85. Delay counts are not touched, so a new temperature changes the shown
				/// metres and feet, not the device delay. If parsing fails, nothing happens and the
				/// typed text stays.
				/// </summary>
				private void Temperature_KeyDown(object sender, KeyEventArgs e)
				{
						if (e.KeyCode == Keys.Return && 
								
								this.pMainForm.filterInPutFerData(this.Temperature.Text, out this.InputTemperature))
						{
								if (this.TempUnitsF)
								{
										if (this.InputTemperature < 13.73f)
										{
												this.InputTemperature = 13.73f;
										}
										else if (this.InputTemperature > 211.73f)
										{
												this.InputTemperature = 211.73f;
										}
										this.InputTemperature = 5.555556E-1f * (this.InputTemperature - 32f);
								}
								else
								{
										if (this.InputTemperature < -10.15f)
										{
												this.InputTemperature = -10.15f;
										}
										else if (this.InputTemperature > 99.85f)
										{
												this.InputTemperature = 99.85f;
										}
								}
								this.pMainForm.SysTemperature = this.InputTemperature;
								this.pMainForm.UpdateAllDelayFormUI();
						}
				}

				/// <summary>
				/// Same clamping and conversion as the Enter handler, applied when focus leaves the
				/// box.
				/// </summary>
				private void Temperature_Leave(object sender, EventArgs e)
				{
						if (this.pMainForm.filterInPutFerData(this.Temperature.Text, out this.InputTemperature))
						{
								if (this.TempUnitsF)
								{
										if (this.InputTemperature < 13.73f)
										{
												this.InputTemperature = 13.73f;
										}
										else if (this.InputTemperature > 211.73f)
										{
												this.InputTemperature = 211.73f;
										}
										this.InputTemperature = 5.555556E-1f * (this.InputTemperature - 32f);
								}
								else
								{
										if (this.InputTemperature < -10.15f)
										{
												this.InputTemperature = -10.15f;
										}
										else if (this.InputTemperature > 99.85f)
										{
												this.InputTemperature = 99.85f;
										}
								}
								this.pMainForm.SysTemperature = this.InputTemperature;
								this.pMainForm.UpdateAllDelayFormUI();
						}
				}

				private void Temperature_MouseDoubleClick(object sender, MouseEventArgs e)
				{
						this.Temperature.SelectAll();
				}

				private void TFahrenheit_Click(object sender, EventArgs e)
				{
						if (!this.TempUnitsF)
						{
								this.TempUnitsF = true;
								this.UpdateUI();
						}
				}

				/// <summary>
				/// Rebuilds every display from the stored count and temperature. Count 480 at 20 °C
				/// gives 10 ms, 3.43 m and 11.26 ft; format "0.0#" shows one or two decimals.
				/// </summary>
				public void UpdateUI()
				{
						this.DelayTSBar.Value = this.pMainForm.ChDelayTime[this.ConID];
						this.DelayTime = this.pMainForm.ChDelayTime[this.ConID] / 48f;
						// 20.055·√(T + 273.15) − 0.09 with T in °C: at 20 °C, √293.15 = 17.122, ×
						// 20.055 = 343.37, − 0.09 = 343.28 m/s.
						this.Sonic = (float)(20.055000305175781 * Math.Sqrt(this.pMainForm.SysTemperature + 273.15f) - 0.09000000357627869);
						this.Delaym = this.DelayTime / 1000f * this.Sonic;
						this.Delayft = this.Delaym * 3.28084f;
						this.FahrenheitTemperature = 1.8f * this.pMainForm.SysTemperature + 32f;
						this.DelayValms.Text = this.DelayTime.ToString("0.0#") + "(ms)";
						this.DelayValm.Text = this.Delaym.ToString("0.0#") + "(m)";
						this.DelayValft.Text = this.Delayft.ToString("0.0#") + "(ft)";
						if (this.TempUnitsF)
						{
								this.TCelsius.Checked = false;
								this.TFahrenheit.Checked = true;
								this.Temperature.Text = "+" + this.FahrenheitTemperature.ToString("0.0#") + "F";
						}
						else
						{
								this.TCelsius.Checked = true;
								this.TFahrenheit.Checked = false;
								// A positive Celsius value gets a "+", a negative one carries its
								// own minus, and exactly zero is written "0.0C"; the Fahrenheit
								// text above always gets a "+".
								if (this.pMainForm.SysTemperature > 0f)
								{
										this.Temperature.Text = "+" + this.pMainForm.SysTemperature.ToString("0.0#") + "C";
								}
								else if (this.pMainForm.SysTemperature < 0f)
								{
										this.Temperature.Text = this.pMainForm.SysTemperature.ToString("0.0#") + "C";
								}
								else
								{
										this.Temperature.Text = "0.0C";
								}
						}
				}
		}
}
