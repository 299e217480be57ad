/*
 * Collects one quantity through an on-screen keypad, the keyboard or a barcode scanner that types
 * keystrokes, and writes it to the parent frmProgCncWrite as QuantityTrue or QuantityFalse,
 * together with an Operation sign. The caller sets values through StartParamForm,
 * StartParamPasswordChar and SetParamFatherForm before the form loads, because frmQuantity_Load
 * reads them to set up the length, separator, mask, sign and label. Every key that reaches the
 * form or the off-screen txtScanBarCode goes to ScanChar. ScanChar uses the time between keys to
 * tell hand typing from scanner bursts. Hand keys are passed at once through
 * frmQuantityKeyPressUser to the same digit, clear, back and sign handlers as the buttons; bursts
 * are buffered and decoded by ScanBarCode on Enter. Every Enter, whether from the button, a key or
 * a scanned command, ends in btn_ENTER_Click, which writes the parent and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
namespace LatheCncScaner
{
	/// <summary>
	/// Summary description for frmQuantity.
	/// </summary>
	public partial class frmQuantity : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the sign images for btnOperation: index 0 goes with Tag "+" and index 1 with Tag
		/// "-", and every sign change in this class sets both together.
		/// </summary>
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.Panel frmQuanrityButon;
		private System.Windows.Forms.Button btn_0;
		private System.Windows.Forms.Button btn_9;
		private System.Windows.Forms.Button btn_8;
		private System.Windows.Forms.Button btn_7;
		private System.Windows.Forms.Button btn_6;
		private System.Windows.Forms.Button btn_5;
		private System.Windows.Forms.Button btn_4;
		private System.Windows.Forms.Button btn_3;
		private System.Windows.Forms.Button btn_2;
		private System.Windows.Forms.Button btn_1;
		private System.Windows.Forms.Button btn_C;
		private System.Windows.Forms.Button btn_ENTER;
		private System.Windows.Forms.Button btn_BEC;
		private System.Windows.Forms.TextBox txtQuantityShow;
		private System.Windows.Forms.Button btn_Sep;
		private System.Windows.Forms.Timer timTimerScan;
		/// <summary>
		/// Takes the keyboard and scanner keystrokes. Load moves it left by its own width so it
		/// stays focusable but out of view, and the handlers reselect it so input keeps arriving
		/// here.
		/// </summary>
		private System.Windows.Forms.TextBox txtScanBarCode;
		private System.Windows.Forms.GroupBox frmScanStatus;
		/// <summary>
		/// Shows scan activity: timTimerScan steps it to 4, 8 and 12 after a digit key, then resets
		/// it to 0.
		/// </summary>
		private System.Windows.Forms.ProgressBar prgScanStatus;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnOperation;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblOptionQty;

		
		/// <summary>
		/// Created in frmQuantity_Load, not in the constructor, so the digit, back and Enter
		/// handlers depend on Load having run.
		/// </summary>
		clsPublicSQL cSQL;
		clsPalyWave cPlayWave;
		/// <summary>
		/// Start value from StartParamForm; Load shows it only when it is above zero, so 0 or a
		/// negative value opens with an empty display.
		/// </summary>
		double mdblQuantity;
		/// <summary>
		/// Set to 5 in Load, which overrides the designer's MaxLength of 10. Digit keys stop adding
		/// at this length, and the separator key stops one character earlier.
		/// </summary>
		int mintMaxLenght;
		/// <summary>
		/// "Price" shows the separator key and reformats digits; "Number" parses the text directly.
		/// btn_ENTER_Click writes no quantity to the parent for any other value.
		/// </summary>
		string mstrTypeQuantity;
		/// <summary>
		/// When true, Load masks the display with '*'; the field is read only there, so it must be
		/// set before the form is shown.
		/// </summary>
		bool mblnPasswordChar;
		/// <summary>
		/// Receives the result and the error messages. It must be set by SetParamFatherForm before
		/// Enter, a scanned command or a rejected scan runs, because those paths write to it.
		/// </summary>
		frmProgCncWrite mFormProdOrder;
		

		/// <summary>
		/// Digits gathered from key codes 48-57 since the last Enter or slow key; a scanner sends
		/// its code as such a burst ending with Enter.
		/// </summary>
		string mstrBarCode = "";
		/// <summary>
		/// Advanced by mintAddValueProgress on each timer tick. With a step of 4 and a maximum of
		/// 12, the bar shows 4, 8 and 12, and the fourth tick (16) stops the timer.
		/// </summary>
		int mintProgressScan = 0;
		int mintProgressScanMax = 12;
		int mintAddValueProgress = 4;
		/// <summary>
		/// Set by any digit key and cleared after Enter is handled; a fast Enter decodes the buffer
		/// only when a digit came before it.
		/// </summary>
		bool mblnStartScan = false;
		/// <summary>
		/// "QtyTrue" or "QtyFalse" picks the label and which parent quantity Enter writes; any
		/// other value keeps the designer label and writes neither quantity.
		/// </summary>
		string mstrOptionQty = "";
		/// <summary>
		/// Any value other than "+" makes Load start with the minus sign.
		/// </summary>
		string mstrOperation = "+";
		/// <summary>
		/// Milliseconds of the clock's full time (DateTime.Now.Ticks / TicksPerMillisecond) at the
		/// last accepted key, used to tell scanner bursts from human typing.
		/// </summary>
		long mlngTimeMilSec = 0;
		/// <summary>
		/// Display text saved at the first fast key of a burst, minus its last character. The
		/// burst's first key arrived slow and was typed into the display as a digit, and
		/// ScanBarCode restores this text to undo that digit.
		/// </summary>
		string mstrValuBefScanValue = "";
		/// <summary>
		/// True once the text has been saved for the current burst, so later fast keys do not
		/// overwrite it; cleared when ScanBarCode restores the text or rejects the code.
		/// </summary>
		bool mblnValuBefScanValue = false;
		/// <summary>
		/// Set when Enter arrives slow, that is, typed by hand; it makes ScanBarCode commit the
		/// typed value instead of warning about an unknown code.
		/// </summary>
		bool blnEnterKeyDown = false;
		

		/// <summary>
		/// Only the sound player is created here; cSQL and all display setup wait for
		/// frmQuantity_Load.
		/// </summary>
		public frmQuantity()
		{
			cPlayWave = new clsPalyWave();	
			InitializeComponent();
		}
		/// <summary>
		/// Stores the start value, type, option and sign. These are read only in frmQuantity_Load,
		/// so this must be called before the form is shown.
		/// </summary>
		public void StartParamForm ( double dblQuantity, string strTypeQuantity, string strOptionQty , string strOperation)
		{
			mdblQuantity = dblQuantity;
			mstrTypeQuantity = strTypeQuantity;
			mstrOptionQty = strOptionQty;
			mstrOperation = strOperation;
			
		}
		public void SetParamFatherForm  (frmProgCncWrite FormProdOrder)
		{
			mFormProdOrder = FormProdOrder;
		}
		public void StartParamPasswordChar (bool blnPasswoddChar)
		{
			mblnPasswordChar = blnPasswoddChar;	
		}
		private void frmQuantity_Load(object sender, System.EventArgs e)
		{
			prgScanStatus.Minimum = 0;
			prgScanStatus.Maximum = mintProgressScanMax;

			// Moving the box left by its own width keeps it inside the form, able to take focus
			// and keys, but out of view.
			txtScanBarCode.Left = -txtScanBarCode.Width;
			
			mintMaxLenght = 5;
			btnOperation.Visible = false;
			cSQL = new clsPublicSQL();
		
			txtQuantityShow.ReadOnly = false;
			txtQuantityShow.MaxLength = mintMaxLenght;
			// Quantities at or below zero open with an empty display, so typing starts from
			// nothing.
			if (mdblQuantity > 0) 
			{
				txtQuantityShow.Text = mdblQuantity.ToString();
			}
			else
			{
				txtQuantityShow.Text = "";
			}
			txtQuantityShow.BackColor = Color.White;
			btn_Sep.Visible = false;
			if (mstrTypeQuantity == "Price")
			{
				btn_Sep.Visible = true;
			}
			if(mblnPasswordChar)
			{
				char c = System.Convert.ToChar("*");
				txtQuantityShow.PasswordChar = c;
			}
			// Only "+" gives the plus image; any other value, null included, gives minus.
			if (mstrOperation == "+")
			{
				btnOperation.ImageIndex = 0;
				btnOperation.Tag = "+";
			}
			else
			{
				btnOperation.ImageIndex = 1;
				btnOperation.Tag = "-";
			}
			// An unknown option keeps the label text set in the designer.
			switch(mstrOptionQty)
			{
				case "QtyTrue":
					lblOptionQty.Text = "Ilość dobrych";
					break;
				case "QtyFalse":
					lblOptionQty.Text = "Ilość niezgodnych";
					break;
				default:
					break;
			}	
			
		}
		/// <summary>
		/// Appends the digit 1 unless the display already holds mintMaxLenght (5) characters. For
		/// "Price" with three or four characters and no comma past the first position, spaces are
		/// removed and the new digit string goes through cSQL.ConvertPriceSpaceWhenWrite; for
		/// example, "123" passes "1231". Otherwise the digit is appended as it is.
		/// </summary>
		private void btn_1_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					// IndexOf returns -1 when there is no comma, so both a missing comma and a
					// comma in the first place pass this test.
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue  + "1";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "1" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "1";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue  + "1";
				}
			}	
			// Focus returns to the hidden box so the next scanner or keyboard keystroke reaches
			// ScanChar.
			txtScanBarCode.Select();
		}
			
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 2.
		/// </summary>
		private void btn_2_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "2";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "2" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "2";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "2";
				}
			}											
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 3.
		/// </summary>
		private void btn_3_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "3";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "3" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "3";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "3";
				}
			}												
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 4.
		/// </summary>
		private void btn_4_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "4";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "4" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "4";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "4";
				}
			}												
			txtScanBarCode.Select();
		}

		/// <summary>
		/// Same rules as btn_1_Click, with the digit 5.
		/// </summary>
		private void btn_5_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "5";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "5" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "5";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "5";
				}
			}			
			txtScanBarCode.Select();
		}

		/// <summary>
		/// Same rules as btn_1_Click, with the digit 6.
		/// </summary>
		private void btn_6_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "6";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "6" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "6";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "6";
				}
			}												
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 7.
		/// </summary>
		private void btn_7_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3  && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "7";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "7" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "7";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "7";
				}
			}												
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 8.
		/// </summary>
		private void btn_8_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3 && (strInsertValue.IndexOf(",") <= 0 ) ) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "8";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "8" ) ;														
						}

					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "8";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "8";
				}
			}												
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 9.
		/// </summary>
		private void btn_9_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght) 
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if ((strInsertValue.Length >= 3) && (strInsertValue.IndexOf(",") <= 0)) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )  ) 
						{
							txtQuantityShow.Text = strInsertValue + "9";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "9" ) ;														
						}
					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "9";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "9";
				}
			}												
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Same rules as btn_1_Click, with the digit 0.
		/// </summary>
		private void btn_0_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= mintMaxLenght)
			{
			}
			else
			{
				if (mstrTypeQuantity == "Price") 
				{
					if (strInsertValue.Length >= 3 && (strInsertValue.IndexOf(",") <= 0 )) 
					{
						if (strInsertValue.Length >= 6 && (strInsertValue.IndexOf(",") >0 )) 
						{
							txtQuantityShow.Text = strInsertValue + "0";
						}
						if (strInsertValue.Length < 5) 
						{
							txtQuantityShow.Text = cSQL.ConvertPriceSpaceWhenWrite(strInsertValue.Replace(" ","") + "0" ) ;														
						}
					}
					else
					{
						txtQuantityShow.Text = strInsertValue + "0";
					}
				}
				else
				{
					txtQuantityShow.Text = strInsertValue + "0";
				}
			}
			txtScanBarCode.Select();
		}
		
		
		/// <summary>
		/// Adds a comma only when the text is under four characters, one less than mintMaxLenght,
		/// so that a digit can still follow it, and only when no comma already sits past the first
		/// position.
		/// </summary>
		private void btn_Sep_Click(object sender, System.EventArgs e)
		{
			string strInsertValue;
			strInsertValue = txtQuantityShow.Text;
			if (strInsertValue.Length >= (mintMaxLenght - 1))
			{
			}
			else
			{
				if (strInsertValue.IndexOf(",") >0 ) 
				{

				}
				else 
				{
					txtQuantityShow.Text = strInsertValue + ",";
				}
			}												

		}
		private void btn_C_Click(object sender, System.EventArgs e)
		{
			txtQuantityShow.Text = "";
			txtScanBarCode.Select();
		}
		/// <summary>
		/// Drops the last character through cSQL.Left; an empty display is left as it is.
		/// </summary>
		private void btn_BEC_Click(object sender, System.EventArgs e)
		{
			string strQuantityValue;
			strQuantityValue = txtQuantityShow.Text;
			if (strQuantityValue.Length > 0) 
			{
				txtQuantityShow.Text = cSQL.Left(strQuantityValue,strQuantityValue.Length - 1);
			}
			txtScanBarCode.Select();
		}
		private void btn_ENTER_Click(object sender, System.EventArgs e)
		{
			// Commas and spaces are stripped only for this check; the value stored comes from the
			// raw text, read as a number and rounded to a whole one. Non-numeric or empty input
			// zeroes both quantities and still closes the form.
			if (cSQL.IsNumeric(txtQuantityShow.Text.Replace(",","").Replace(" ",""))) 
			{
				// The Price path reads the text through cSQL.ConvertPrice, and the Number path
				// parses it directly with the current culture. Convert.ToInt32 on a double rounds
				// halves to even, so 2.5 gives 2 and 3.5 gives 4.
				switch(mstrTypeQuantity)
				{
					case "Price":
						switch(mstrOptionQty)
						{
							case "QtyTrue":																											
								mFormProdOrder.QuantityTrue = System.Convert.ToInt32(System.Convert.ToDouble(cSQL.ConvertPrice(txtQuantityShow.Text)));
								break;
							case "QtyFalse":
								mFormProdOrder.QuantityFalse= System.Convert.ToInt32(System.Convert.ToDouble(cSQL.ConvertPrice(txtQuantityShow.Text)));
								break;
						}
						// The sign is sent to the parent from btnOperation.Tag, whatever
						// mstrOptionQty holds.
						mFormProdOrder.Operation = btnOperation.Tag.ToString();
						break;
					case "Number":												
						switch(mstrOptionQty)
						{
							case "QtyTrue":																											
								mFormProdOrder.QuantityTrue = System.Convert.ToInt32(System.Convert.ToDouble(txtQuantityShow.Text));
								break;
							case "QtyFalse":
								mFormProdOrder.QuantityFalse= System.Convert.ToInt32(System.Convert.ToDouble(txtQuantityShow.Text));
								break;
						}
						mFormProdOrder.Operation = btnOperation.Tag.ToString();
						break;
							
				}
				// Close runs for every type, including types that wrote nothing.
				Close();
			}
			else 
			{
				mFormProdOrder.QuantityTrue = 0;
				mFormProdOrder.QuantityFalse = 0;
				Close();
			}
		}
				
		/// <summary>
		/// Closes the form only for a toolbar button whose Tag reads "tlbExit".
		/// </summary>
		private void tlbMenu_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Tag.ToString() == "tlbExit") 
			{
				Close();
			}
		}
		private void picExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Receives the key code as decimal text. A key that arrives sooner after the last one than
		/// clsPublicVariables.gintTimeWaitNextCharScanMilSec counts as scanner input and is not
		/// typed; a slower key counts as a hand key and is acted on at once. Keys outside the list
		/// below have no effect, because the later blocks act only on digits and Enter, and both
		/// are in the list.
		/// </summary>
		private void ScanChar(string strKeyCode)
		{
			string strChar= "";
			// Listed codes, as System.Windows.Forms.Keys: 48-57 top-row digits, 13 Enter, 8 Back,
			// 46 Delete, 107 Add, 109 Subtract, 187 OemPlus, 189 OemMinus, and the NumLock-off
			// keypad keys 45 Insert, 35 End, 40 Down, 34 PageDown, 37 Left, 12 Clear, 39 Right, 36
			// Home, 38 Up and 33 PageUp.
			if (((Convert.ToInt32(strKeyCode) >= 48) && (Convert.ToInt32(strKeyCode) <= 57)) || (strKeyCode == "13") || (strKeyCode == "187") 
				||(strKeyCode == "189") ||(strKeyCode == "35") || (strKeyCode == "40") || (strKeyCode == "34") || (strKeyCode == "37") || (strKeyCode == "12")
				||(strKeyCode == "39") || (strKeyCode == "36") || (strKeyCode == "38") || (strKeyCode == "33") || (strKeyCode == "45") || (strKeyCode == "107")
				||(strKeyCode == "109") || (strKeyCode == "46") ||(strKeyCode == "8"))
			{
				if (cSQL.IsNumeric(strKeyCode)) 
				{
					// A fast key only updates the time; its digit joins mstrBarCode below. For a
					// limit of 50, a key 20 ms after the last one counts as scanned.
					if ((DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond - mlngTimeMilSec) < clsPublicVariables.gintTimeWaitNextCharScanMilSec)
					{
						mlngTimeMilSec = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
						string strTextBox ="";
						strTextBox = txtQuantityShow.Text ;
						// Only the first fast key of a burst saves the text. For example, display
						// "12" plus a slow first key "9" reads "129", so "12" is saved.
						if (mblnValuBefScanValue == false) 
						{
							if (strTextBox.Length > 0 )
							{
								mstrValuBefScanValue = strTextBox.Substring(0,strTextBox.Length -1);
							}
							else 
							{
								mstrValuBefScanValue = "";
							}
							mblnValuBefScanValue = true;
						}
						txtScanBarCode.Select();
					}
					else 
					{
						// The key code is cast straight to a char, so 49 gives "1", 13 "\r", 8
						// "\b", 46 ".", 107 "k", 109 "m", 187 "»" and 189 "½", and the keypad keys
						// give "-", "#", "(" and so on. frmQuantityKeyPressUser matches these
						// characters.
						strChar = Convert.ToString((char)Convert.ToInt32(strKeyCode));
						mlngTimeMilSec = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
						// A slow Enter only marks hand entry; it is not typed, and the Enter block
						// at the end of this method handles it.
						if (Convert.ToInt32(strKeyCode) == 13) 
						{
							blnEnterKeyDown = true;
						}
						else
						{
							mstrBarCode = "";
							frmQuantityKeyPressUser(strChar);
						}
						txtScanBarCode.Select();
					}
				}
			}
			// Every digit key joins the buffer; a slow key empties it first, so it holds only the
			// scanner's burst and the slow key that began it, not digits typed by hand before.
			if (strKeyCode != "13")
			{
				if (cSQL.IsNumeric(strKeyCode))
				{
					if (((Convert.ToInt32(strKeyCode) >= 48) && (Convert.ToInt32(strKeyCode) <= 57)))
					{
						// A digit starts the progress animation; the timer stops itself after four
						// ticks but leaves the buffer and mblnStartScan alone.
						mblnStartScan = true;
						timTimerScan.Enabled = true;
						strChar = Convert.ToString((char)Convert.ToInt32(strKeyCode));
						mstrBarCode += strChar;
					}
				}
			}			
			// Enter ends the buffer if a digit started it or if it was typed by hand; then all
			// scan state is reset so the next code starts clean.
			if ((strKeyCode == "13") && (mblnStartScan == true || blnEnterKeyDown == true))
			{
				// Example: the hand keys "1", "2" and Enter leave mstrBarCode as "2", because each
				// slow key empties it before adding its digit. ScanBarCode matches no code, and
				// with blnEnterKeyDown set it commits "12".
				ScanBarCode(mstrBarCode);
				mstrBarCode = "";
				txtScanBarCode.Text = "";
				mblnStartScan = false;
				timTimerScan.Enabled = false;
				prgScanStatus.Value = 0;
				mintProgressScan = 0;
				// Zeroing the time makes the next key count as slow, so the first key of each code
				// is typed and later undone by ScanBarCode.
				mlngTimeMilSec = 0;
			}
		}
		private void timTimerScan_Tick(object sender, System.EventArgs e)
		{
			// Runs at the 1 ms interval set in the designer, from the first digit key until the
			// value passes mintProgressScanMax.
			mintProgressScan = mintProgressScan + mintAddValueProgress ;
			if ((mintProgressScan <= mintProgressScanMax))
			{
				prgScanStatus.Value = mintProgressScan;
			}
			if ((mintProgressScan > mintProgressScanMax))
			{
				timTimerScan.Enabled = false;
				mintProgressScan = 0;
				prgScanStatus.Value = 0;
			}
		}
		/// <summary>
		/// Decodes the buffer by its length: four digits are commands and six digits are one keypad
		/// digit. Anything else is rejected, unless Enter was typed by hand. blnErrorExit stays
		/// true until a case matches.
		/// </summary>
		private void ScanBarCode( string strBarCode)
		{
			bool blnErrorExit = true;
			// A code ending in one of the ten doubled patterns first restores the text saved
			// before the burst, which undoes the digit its slow first key typed. If the length-six
			// switch then matches the digit-3 case, "12" saved with "129" shown ends at "123".
			if (((cSQL.Right(strBarCode,4) == "0000") || (cSQL.Right(strBarCode,4) == "0101") || (cSQL.Right(strBarCode,4) == "0202") 
				|| (cSQL.Right(strBarCode,4) == "0303") || (cSQL.Right(strBarCode,4) == "0404")|| (cSQL.Right(strBarCode,4) == "0505")
				|| (cSQL.Right(strBarCode,4) == "0606") || (cSQL.Right(strBarCode,4) == "0707")|| (cSQL.Right(strBarCode,4) == "0808") 
				|| (cSQL.Right(strBarCode,4) == "0909")) )
			{
				txtQuantityShow.Text = mstrValuBefScanValue;
				mblnValuBefScanValue = false;
				mstrValuBefScanValue = "";
			}
			
			if (strBarCode.Length == 4) 
			{
				// The value from cSQL.GetBarCodeRate(code, 3, 2) picks the command: "10" restores
				// the saved text and runs Enter, which writes the parent and closes; "01" clears
				// the display and closes without writing to the parent.
				switch(cSQL.GetBarCodeRate( strBarCode, 3, 2))
				{
					case "10":
						txtQuantityShow.Text = mstrValuBefScanValue;
						mblnValuBefScanValue = false;
						mstrValuBefScanValue = "";
						blnErrorExit = false;
						btn_ENTER_Click(null, null);
						break;
					case "01":
						txtQuantityShow.Text = "";
						mblnValuBefScanValue = false;
						mstrValuBefScanValue = "";
						blnErrorExit = false;
						Close();
						break;
				}
			}
			if (strBarCode.Length == 6)
			{
				// Each match calls the same handler as the on-screen key, so the length and Price
				// rules of btn_1_Click apply to scanned digits as well.
				switch(cSQL.GetBarCodeRate( strBarCode, 3, 4))
				{
					case "0000":
						blnErrorExit = false;
						btn_0_Click(null, null);
						break;
					case "0101":
						blnErrorExit = false;
						btn_1_Click(null, null);
						break;
					case "0202":
						blnErrorExit = false;
						btn_2_Click(null, null);
						break;
					case "0303":
						blnErrorExit = false;
						btn_3_Click(null, null);
						break;
					case "0404":
						blnErrorExit = false;
						btn_4_Click(null, null);
						break;
					case "0505":
						blnErrorExit = false;
						btn_5_Click(null, null);
						break;
					case "0606":
						blnErrorExit = false;
						btn_6_Click(null, null);
						break;
					case "0707":
						blnErrorExit = false;
						btn_7_Click(null, null);
						break;
					case "0808":
						blnErrorExit = false;
						btn_8_Click(null, null);
						break;
					case "0909":
						blnErrorExit = false;
						btn_9_Click(null, null);
						break;
				}
			}
			// A rejected scan that no hand Enter began clears the display, plays the warning sound
			// and reports through the parent's ShowMessage.
			if (blnErrorExit) 
			{	
				if (blnEnterKeyDown == false) 
				{
					mblnValuBefScanValue = false;
					mstrValuBefScanValue = "";
					txtQuantityShow.Text = "";
					cPlayWave.SoundWarning();					
					mFormProdOrder.ShowMessage("Zeskanowano kod obcy - dopuszczane są to kod indeksu i kody czynności", true, 2);
				}
			}
			// After a hand Enter an unmatched buffer is no error: the scan state is reset and the
			// typed value is committed through btn_ENTER_Click.
			if (blnEnterKeyDown == true && blnErrorExit == true) 
			{
				mblnValuBefScanValue = false;
				mstrValuBefScanValue = "";
				blnErrorExit = false;
				blnEnterKeyDown = false;
				btn_ENTER_Click(null, null);
			}
		}
		/// <summary>
		/// Both key handlers pass the numeric key code, so a keystroke is treated the same whether
		/// the hidden box or the form receives it.
		/// </summary>
		private void txtScanBarCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ScanChar(e.KeyValue.ToString());
		}
		private void frmQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			ScanChar(e.KeyValue.ToString());
		}
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Maps the characters from ScanChar to actions: "k" and "»" set plus, "m" and "½" set
		/// minus, "." clears and "\b" deletes one character. Each keypad character presses the
		/// digit printed on its key, so "#" from End gives 1 and "!" from PageUp gives 9.
		/// </summary>
		private void frmQuantityKeyPressUser(string strKeyChar)
		{
			switch(strKeyChar)
			{
				case "\r":
					btn_ENTER_Click(null, null);
					break;
				case "½":
					btnOperation.ImageIndex = 1;
					btnOperation.Tag = "-";
					break;
				case "m":
					btnOperation.ImageIndex = 1;
					btnOperation.Tag = "-";
					break;
				case "»":
					btnOperation.ImageIndex = 0;
					btnOperation.Tag = "+";
					break;
				case "k":
					btnOperation.ImageIndex = 0;
					btnOperation.Tag = "+";
					break;
				case ".":
					btn_C_Click(null, null);
					break;
				case "\b":
					btn_BEC_Click(null, null);
					break;
				case "0":
					btn_0_Click(null, null);
					break;
				case "-":
					btn_0_Click(null, null);
					break;
				case "1":
					btn_1_Click(null, null);
					break;
				case "#":
					btn_1_Click(null, null);
					break;
				case "2":
					btn_2_Click(null, null);
					break;
				case "(":
					btn_2_Click(null, null);
					break;
				case "3":
					btn_3_Click(null, null);
					break;
				case "\"":
					btn_3_Click(null, null);
					break;
				case "4":
					btn_4_Click(null, null);
					break;
				case "%":
					btn_4_Click(null, null);
					break;
				case "5":
					btn_5_Click(null, null);
					break;
				case "\f":
					btn_5_Click(null, null);
					break;
				case "6":
					btn_6_Click(null, null);
					break;
				case "\'":
					btn_6_Click(null, null);
					break;
				case "7":
					btn_7_Click(null, null);
					break;
				case "$":
					btn_7_Click(null, null);
					break;
				case "8":
					btn_8_Click(null, null);
					break;
				case "&":
					btn_8_Click(null, null);
					break;
				case "9":
					btn_9_Click(null, null);
					break;
				case "!":
					btn_9_Click(null, null);
					break;
			}
		}
		/// <summary>
		/// Toggles between image 0 with "+" and image 1 with "-". Load hides this button, so the
		/// sign normally changes through the keys handled in frmQuantityKeyPressUser.
		/// </summary>
		private void btnOperation_Click(object sender, System.EventArgs e)
		{
			if (btnOperation.ImageIndex == 0)
			{
				btnOperation.ImageIndex = 1;
				btnOperation.Tag = "-";
			}
			else
			{
				btnOperation.ImageIndex = 0;
				btnOperation.Tag = "+";
			}	
		}
	}
}
