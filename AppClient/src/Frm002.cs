/*
 * Edits the equalizer bands and the high- and low-pass filters of one output channel at a time. It
 * keeps three views in step: the device model in CSysMess.CurDevRow["mess"], the curve control Eq,
 * and a row of EqControl sliders built to match the channel's band count. Each edit is written
 * into the model first, then cloned to the channels of the first AmLink group that contains the
 * current channel, redrawn, and sent with FrameBuild.BuildFrame. Drag events leave the send to
 * tm_Send or tmHlp, while mouse-up and button events send at once. InitilFrom must run before
 * RefreshForm, because it fills the filter type list that RefreshHlp and SetFilterList index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevOpt;
using WinCtls;
using System.Drawing;

namespace AppClient
{
	public class Frm002 : BaseForm, IForm, ILangForm
	{
		private MyPanel myPanel2;
		private MyPanel pnl_Link;
		/// <summary>
		/// Curve view: it holds the main channel's bands and filters plus overlay curves keyed by
		/// channel number in PeqList and HLpList, and raises the drag and mouse-up events handled
		/// below.
		/// </summary>
		private EqualizerList Eq;
		/// <summary>
		/// Holds the band sliders; every handler finds its band from the name "eqc_" + index, so
		/// sliders added here must keep that form.
		/// </summary>
		private Panel pnl_Eqc;
		private EqControl eqc_4;
		private EqControl eqc_3;
		private EqControl eqc_2;
		private EqControl eqc_1;
		private EqControl eqc_0;
		private Panel panel2;
		private MyLable myLable5;
		private MyLable myLable4;
		private MyLable myLable3;
		private MyLable myLable2;
		private MyLable myLable1;
		/// <summary>
		/// Deferred sender for filter drags; HlpfType records whether the high ("H") or low pass is
		/// waiting to be sent.
		/// </summary>
		private MyTimer tmHlp;
		/// <summary>
		/// Deferred sender for band drags; EqIndex records which band of the current channel to
		/// send.
		/// </summary>
		private MyTimer tm_Send;
		private Panel pnl_Fc;
		private MyLable myLable6;
		private MyLable myLable7;
		private MyLable myLable8;
		private MyLable myLable12;
		private MyLable myLable11;
		private MyLable myLable10;
		private MyLable myLable9;
		private MyCheckBox Out0;
		private Panel pnl_filter;
		private MyCheckBox Out1;
		private MyCheckBox Out7;
		private MyCheckBox Out6;
		private MyCheckBox Out5;
		private MyCheckBox Out4;
		private MyCheckBox Out3;
		private MyCheckBox Out2;
		/// <summary>
		/// Key of the current channel in the DevMess lists, expected as "Out" plus a zero-based
		/// number, which the code parses back with int.Parse.
		/// </summary>
		private string _chn = "Out0"; //当前通道

		private string _chnName = "CH 1";
		/// <summary>
		/// True only when every band of the current channel has a Bypass other than 0; it is pushed
		/// to Eq.AllByPass.
		/// </summary>
		private bool _eqBypass = true; //通道是否均衡旁路
		/// <summary>
		/// Filter type names from the first part of the HPF type fixed value; bwList, lwList and
		/// bsList hold the part after the underscore for each family.
		/// </summary>
		private List<string> hltpList = new List<string>();
		private List<string> bwList = new List<string>();
		private List<string> lwList = new List<string>();
		private List<string> bsList = new List<string>();
		/// <summary>
		/// Second part of the same fixed value, one hexadecimal entry per filter type; a filter's
		/// Type value in the model is its index here.
		/// </summary>
		private List<string> EqhltpList = new List<string>();
		/// <summary>
		/// Band last touched, shared by the handlers so that the link loops and tm_Send act on the
		/// same band.
		/// </summary>
		private int _eqIndex = 0; //当前均衡索引
		/// <summary>
		/// Channels drawn as overlay curves; SetFilterList stores whatever list it is given here.
		/// </summary>
		private List<string> _filterList = new List<string>(); //滤波通道

		/// <summary>
		/// One colour per channel number, used for the main curve and Eq.ColorList; it has eleven
		/// entries and is indexed directly by channel number.
		/// </summary>
		Color[] colorlist = new Color[] { Color.FromArgb(128, 0, 0), Color.FromArgb(255, 0, 0), Color.FromArgb(255, 102, 0),
			Color.FromArgb(255, 255, 0), Color.FromArgb(0, 128, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(128, 0, 128),
			Color.FromArgb(128, 128, 128), Color.FromArgb(103, 165, 216),Color.Gold, Color.FromArgb(238, 106, 167)};

		private System.ComponentModel.IContainer components = null;

		public Frm002()
		{
			InitializeComponent();
			// Wire the channel checkboxes in code, since InitializeComponent adds them to
			// pnl_filter without handlers.
			foreach (Control cl in pnl_filter.Controls)
			{
				if (!(cl is MyCheckBox))
					continue;
				var chk = cl as MyCheckBox;
				chk.CheckedChanged += chk_CheckedChanged;
			}

			// Both timers send frames when they elapse and then disable themselves.
			tm_Send.Elapsed += tm_Send_Elapsed;
			tmHlp.Elapsed += tmHlp_Elapsed;

			//背景图
			try
			{
				// A missing logo clears the background; any failure while loading is swallowed and
				// leaves Eq as it is.
				string file = Application.StartupPath + @"\logo.png"; ;
				if (!System.IO.File.Exists(file))
				{
                    Eq.BackgroundImage = null;
				}
				else
				{
					// Copy into a new Bitmap and dispose the loaded image, so the logo file is not
					// held open by Image.FromFile.
					var img = Image.FromFile(file);
					var tmpimg = new Bitmap(img);
					img.Dispose();
					Eq.BackgroundImage = tmpimg;
				}
			}
			catch
			{
			}
			pnl_Fc.BringToFront();
		}

		/// <summary>
		/// Resets the form for the current device: the channel goes back to Out0, overlays are
		/// cleared, filter type lists are rebuilt from the device defaults, sliders are rebuilt and
		/// colours assigned. It does not load band values; RefreshForm or the Chn setter does that.
		/// </summary>
		public void InitilFrom()
		{
			//滤波器
			_filterList.Clear();
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			_chn = "Out0";

			#region 处理滤波器下拉列表框
			//获取滤波器下拉菜单内容
			hltpList.Clear();
			bwList.Clear();
			lwList.Clear();
			bsList.Clear();
			DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
			// Expects at least one matching row whose fixed value holds comma lists split by "|",
			// names first and hex codes second.
			DataRow[] row = dt.Select(@"module='HPF' and chntype='Out' and parmname='Type' ");

			string[] fixedParts = row[0]["fixedval"].ToString().Replace("\n", "").Split('|');
			string[] typeNames = fixedParts[0].Split(',');
			hltpList = typeNames.ToList();
			EqhltpList = fixedParts[1].Split(',').ToList();
			foreach (string s in typeNames)
			{
				// Each name has the form Family_Suffix; only ButterWorth, Bessel and Linkwitz are
				// sorted, and other names stay only in hltpList.
				string[] nameParts = s.Split('_');
				if (nameParts[0].Equals("ButterWorth"))
				{
					bwList.Add(nameParts[1]);
				}
				else if (nameParts[0].Equals("Bessel"))
				{
					bsList.Add(nameParts[1]);
				}
				else if (nameParts[0].Equals("Linkwitz"))
				{
					lwList.Add(nameParts[1]);
				}
			}

			#endregion 处理滤波器下拉列表框

			//均衡控件初始化
			InitEqControl();

			Eq.ColorList.Clear();
			// _chn was just set to Out0, so idx is 0 and channel 0 gets the main colour.
			int idx = int.Parse(_chn.Replace("Out", ""));
			//获取所有通道
			for (int i = 0; i < dm.HpfList.Keys.Count; i++)
			{
				if (idx == i)
				{
					Eq.MainCurveColor = colorlist[i];
				}
				Eq.ColorList.Add(i, colorlist[i]);
			}
			// Unticking the other boxes raises chk_CheckedChanged for each box that was ticked.
			foreach (Control cl in pnl_filter.Controls)
			{
				if (!(cl is MyCheckBox))
					continue;
				if (cl.Name == _chn)
					continue;
				var chk = cl as MyCheckBox;
				chk.Checked = false;
			}

			// Six output channels hide the CH7 and CH8 boxes; any other count shows all eight.
			if (dm.HpfList.Keys.Count == 6)
			{
				Out6.Visible = false;
				Out7.Visible = false;
			}
			else
			{
				Out6.Visible = true;
				Out7.Visible = true;
			}
		}

		/// <summary>
		/// Setting the channel reloads the whole view for it through RefreshForm; the field alone
		/// changes nothing on screen.
		/// </summary>
		public string Chn
		{
			get
			{
				return _chn;
			}
			set
			{
				_chn = value;

				//再刷新一遍
				RefreshForm();
			}
		}

		/// <summary>
		/// 均衡控件初始化
		/// </summary>
		private void InitEqControl()
		{
			// Rebuilds only when the slider count differs from the channel's band count; an equal
			// count reuses whatever sliders are present.
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			//均衡个数有变化时重新动态创建
			if (dm.PeqList[_chn].Length == pnl_Eqc.Controls.Count)
				return;
			//重新动态创建
			pnl_Eqc.Controls.Clear();

			Eq.PeqCount = dm.PeqList[_chn].Length;
			// Slider spacing depends on band count: 15 gives 35, 25 gives 8, 31 gives 0, 7 gives
			// 124, and anything else 85. With 15 bands and width 32, x = 12 + (35 + 32 − 1)·i, so
			// band 2 sits at 78 and band 15 at 936.
			int location_value = dm.PeqList[_chn].Length == 15 ? 35 : 85;
			if (dm.PeqList[_chn].Length == 25) location_value = 8;
			if (dm.PeqList[_chn].Length == 31) location_value = 0;
			if (dm.PeqList[_chn].Length == 7) location_value = 124;

			byte proid = Convert.ToByte(CSysMess.CurDevRow["proid"].ToString());

			int start_value = dm.PeqList[_chn].Length == 15 ? 12 : 12;
			// 25 bands start at 6 instead of 12: x = 6 + 39·i puts the last band at 942.
			if (dm.PeqList[_chn].Length == 25) start_value = 6;

			for (int i = 0; i < dm.PeqList[_chn].Length; i++)
			{
				EqControl e = new EqControl();
				e.BackColor = Color.Transparent;
				e.Name = "eqc_" + i;
				e.Activity = i == 0;
				e.DefaultValue = 0;
				e.Fc = 22000;
				e.IndexText = (i + 1).ToString();
				e.LeftRightKeyIncrement = 0.2f;
				e.Size = new Size(32, 226);
				e.Location = new Point(start_value + (location_value + e.Width - 1) * i, 3);
				// With nine bands the last slider is placed from −2 with stride 117, giving 934
				// instead of 940.
				if (dm.PeqList[_chn].Length == 9 && i == 8)
					e.Location = new Point(-2 + (location_value + e.Width) * i, 3);

				e.MaxValue = 15;
				e.MinValue = -15;
				e.MouseWheelIncrement = 0.2f;
				e.Peq = true;
				e.TextFont = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (0));
				e.UpDownKeyIncrement = 0.1f;

				// The Q range is set only when proid is 24; other devices keep EqControl's own
				// range.
				if (proid == 24)
				{
					e.MaxQ = 50f;
					e.MinQ = 0.3f;
				}

				e.ValueType = EqControl.ChangeType.Gain;
				// This overrides the Peq = true above, so the slider follows the PEQ or GEQ mode
				// currently set on Eq.
				e.Peq = Eq.EqType == EqualizerList.OprateType.PEQ;
				e.GotFocus += eqc_GotFocus;
				
				e.ValueChanged += eqc_ValueChanged;
				e.MouseDown += eqc_MouseDown;
				e.BarMouseUp += eqc_BarMouseUp;
				e.BypassButtonClick += eqc_BypassButtonClick;
				pnl_Eqc.Controls.Add(e);
			}
		}

		#region 窗口刷新

		/// <summary>
		/// Loads the current channel's bands first, then its filters; RefreshHlp also rebuilds the
		/// overlays.
		/// </summary>
		public void RefreshForm()
		{
			//获取应用通道信息
			RefreshEq();
			RefreshHlp();
		}

		private void RefreshEq()
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

			// Set before the count check so that the curve and the sliders agree on the band
			// count.
			Eq.PeqCount = dm.PeqList[_chn].Length;

			//发送过来的均衡个数发生变化时会重新创建均衡控件
			if (pnl_Eqc.Controls.Count != Eq.PeqCount)
				InitEqControl();

			_eqBypass = true;
			for (int j = 0; j < dm.PeqList[_chn].Length; j++)
			{
				// Sliders are looked up by name, so a missing one is skipped instead of failing.
				var ctrl = pnl_Eqc.Controls["eqc_" + j] as EqControl;
				if (ctrl == null)
					continue;

				ctrl.Gain = dm.PeqList[_chn][j].Peq.Gain;
				ctrl.Fc = dm.PeqList[_chn][j].Peq.Fc;
				ctrl.Q = dm.PeqList[_chn][j].Peq.Q;
				ctrl.Bypass = dm.PeqList[_chn][j].Peq.Bypass;

				//设置Eq是否旁路
				if (dm.PeqList[_chn][j].Peq.Bypass == 0)
					_eqBypass = false;

				Eq.SetEq(j, dm.PeqList[_chn][j].Peq.Type, dm.PeqList[_chn][j].Peq.Fc, dm.PeqList[_chn][j].Peq.Gain, dm.PeqList[_chn][j].Peq.Q, dm.PeqList[_chn][j].Peq.Bypass);
			}
			Eq.AllByPass = _eqBypass;


			// The display number is one more than the key: Out2 gives "CH 3" and colorlist[2].
			int idx = int.Parse(_chn.Replace("Out", ""))+1;
			_chnName = "CH " + idx;
			Eq.Text = _chnName;
			Eq.MainCurveColor = colorlist[idx-1];
			
		}

		/// <summary>
		/// The model stores a filter Type as an index into EqhltpList, and that entry is read as
		/// hexadecimal. An entry "0A" would give 10, and that byte is what Eq.SetHlp draws.
		/// </summary>
		public void RefreshHlp()
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			byte hltype = Convert.ToByte(EqhltpList[dm.HpfList[_chn].Hlpf.Type], 16);
			byte lltype = Convert.ToByte(EqhltpList[dm.LpfList[_chn].Hlpf.Type], 16);

			Eq.SetHlp("H", dm.HpfList[_chn].Hlpf.Fc, hltype, dm.HpfList[_chn].Hlpf.Bypass);
			Eq.SetHlp("L", dm.LpfList[_chn].Hlpf.Fc, lltype, dm.LpfList[_chn].Hlpf.Bypass);

			//处理滤波通道
			SetFilterList(_filterList);
		}

		#endregion 窗口刷新

		/// <summary>
		/// Runs while a slider changes. It copies the slider's gain, bypass, Fc and Q into the
		/// model and the curve, mirrors the band into linked channels, and leaves the device send
		/// to tm_Send.
		/// </summary>
		private void eqc_ValueChanged(object sender, EventArgs e)
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			EqControl ctrl = sender as EqControl;
			// The band number comes from the control name: eqc_7 gives 7.
			_eqIndex = int.Parse(ctrl.Name.Replace("eqc_", ""));
			dm.PeqList[_chn][_eqIndex].Peq.Gain = ctrl.Gain;
			dm.PeqList[_chn][_eqIndex].Peq.Bypass = ctrl.Bypass;
			dm.PeqList[_chn][_eqIndex].Peq.Fc = ctrl.Fc;
			dm.PeqList[_chn][_eqIndex].Peq.Q = ctrl.Q;
			Eq.SetEq(_eqIndex, dm.PeqList[_chn][_eqIndex].Peq.Type, dm.PeqList[_chn][_eqIndex].Peq.Fc, dm.PeqList[_chn][_eqIndex].Peq.Gain, dm.PeqList[_chn][_eqIndex].Peq.Q, dm.PeqList[_chn][_eqIndex].Peq.Bypass);
			// Only the first AmLink group whose text contains the channel key is used; a group is
			// a comma list of channel keys that includes the current channel itself.
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					// Linked channels with fewer bands than this index are left alone.
					if (dm.PeqList[s1].Length <= _eqIndex)
						continue;
					dm.PeqList[s1][_eqIndex].Peq = (Peq)dm.PeqList[_chn][_eqIndex].Peq.Clone();
					// Overlay curves are updated only for linked channels that are shown through
					// _filterList.
					if (_filterList.Contains(s1))
					{
						int i = int.Parse(s1.Replace("Out", ""));
						Eq.SetOtherEq(i, _eqIndex, dm.PeqList[s1][_eqIndex].Peq.Type, dm.PeqList[s1][_eqIndex].Peq.Fc, dm.PeqList[s1][_eqIndex].Peq.Gain, dm.PeqList[s1][_eqIndex].Peq.Q, dm.PeqList[s1][_eqIndex].Peq.Bypass);
					}
				}
				break;
			}
			
			// EqIndex carries the band to the timer, because _eqIndex may change before the timer
			// fires.
			tm_Send.EqIndex = _eqIndex;
			tm_Send.Enabled = true;
		}

		/// <summary>
		/// Sends the band saved in EqIndex with frame code 6 for the current channel and its linked
		/// channels, re-cloning the band before each linked send. It then stops the timer, so each
		/// enable leads to one send.
		/// </summary>
		private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

			FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][tm_Send.EqIndex], 6, false);
			//关联通道设置
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					if (dm.PeqList[s1].Length <= tm_Send.EqIndex)
						continue;
					dm.PeqList[s1][tm_Send.EqIndex].Peq = (Peq)dm.PeqList[_chn][tm_Send.EqIndex].Peq.Clone();
					FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[s1][tm_Send.EqIndex], 6, false);
				}
				break;
			}
			tm_Send.Enabled = false;
		}

		/// <summary>
		/// Stops any deferred send first, then writes the band and sends it at once, so the final
		/// slider value goes out without waiting for tm_Send.
		/// </summary>
		private void eqc_BarMouseUp(object sender, MouseEventArgs e)
		{
			tm_Send.Enabled = false;

			EqControl ctrl = sender as EqControl;
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			_eqIndex = int.Parse(ctrl.Name.Replace("eqc_", ""));
			dm.PeqList[_chn][_eqIndex].Peq.Gain = ctrl.Gain;
			dm.PeqList[_chn][_eqIndex].Peq.Bypass = ctrl.Bypass;
			dm.PeqList[_chn][_eqIndex].Peq.Fc = ctrl.Fc;
			dm.PeqList[_chn][_eqIndex].Peq.Q = ctrl.Q;
			Eq.SetEq(_eqIndex, dm.PeqList[_chn][_eqIndex].Peq.Type, dm.PeqList[_chn][_eqIndex].Peq.Fc, dm.PeqList[_chn][_eqIndex].Peq.Gain, dm.PeqList[_chn][_eqIndex].Peq.Q, dm.PeqList[_chn][_eqIndex].Peq.Bypass);

			FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][_eqIndex], 6, false);
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					if (dm.PeqList[s1].Length <= _eqIndex)
						continue;
					dm.PeqList[s1][_eqIndex].Peq = (Peq)dm.PeqList[_chn][_eqIndex].Peq.Clone();
					FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[s1][_eqIndex], 6, false);
				}
				break;
			}
		}

		/// <summary>
		/// Selects the band on the curve and marks only the pressed slider as active; nothing is
		/// written or sent.
		/// </summary>
		private void eqc_MouseDown(object sender, MouseEventArgs e)
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

			EqControl ctrl = sender as EqControl;
			_eqIndex = int.Parse(ctrl.Name.Replace("eqc_", ""));
			Eq.CurrEqIndex = _eqIndex;
			Eq.SelectType = EqualizerList.Select.Peq;

			foreach (Control cl in pnl_Eqc.Controls)
			{
				if (!(cl is EqControl))
					continue;
				var t = cl as EqControl;
				t.Activity = t.Name == ctrl.Name;
			}
		}

		/// <summary>
		/// Sends immediately, as a mouse-up does, then recomputes whether every band of the channel
		/// is bypassed.
		/// </summary>
		private void eqc_BypassButtonClick(object sender, EventArgs e)
		{
			EqControl ctrl = sender as EqControl;
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			int idx = int.Parse(ctrl.Name.Replace("eqc_", ""));
			_eqIndex = idx;
			dm.PeqList[_chn][idx].Peq.Gain = ctrl.Gain;
			dm.PeqList[_chn][idx].Peq.Bypass = ctrl.Bypass;
			dm.PeqList[_chn][idx].Peq.Fc = ctrl.Fc;
			dm.PeqList[_chn][idx].Peq.Q = ctrl.Q;
			Eq.SetEq(_eqIndex, dm.PeqList[_chn][_eqIndex].Peq.Type, dm.PeqList[_chn][_eqIndex].Peq.Fc, dm.PeqList[_chn][_eqIndex].Peq.Gain, dm.PeqList[_chn][_eqIndex].Peq.Q, dm.PeqList[_chn][_eqIndex].Peq.Bypass);

			FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][idx], 6, false);
			//关联改变
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					if (dm.PeqList[s1].Length <= _eqIndex)
						continue;
					dm.PeqList[s1][_eqIndex].Peq = (Peq)dm.PeqList[_chn][_eqIndex].Peq.Clone();
					FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[s1][_eqIndex], 6, false);
					//滤波的关联
					if (_filterList.Contains(s1))
					{
						int i = int.Parse(s1.Replace("Out", ""));
						Eq.SetOtherEq(i, _eqIndex, dm.PeqList[s1][_eqIndex].Peq.Type, dm.PeqList[s1][_eqIndex].Peq.Fc, dm.PeqList[s1][_eqIndex].Peq.Gain, dm.PeqList[s1][_eqIndex].Peq.Q, dm.PeqList[s1][_eqIndex].Peq.Bypass);
					}
				}
				break;
			}

            //设置均衡旁路是否发生变化
            bool bBypass = true;
		    // Stops at the first active band; with no bands at all the channel counts as fully
		    // bypassed.
		    for (int i = 0; i < dm.PeqList[_chn].Length; i++)
		    {
		        if (dm.PeqList[_chn][i].Peq.Bypass == 0)
		        {
                    bBypass = false;
                    break;
		        }
		    }
            _eqBypass = bBypass;
            Eq.AllByPass = bBypass;
            // Expects Frm005 to be registered in AppCommon.OpenForm so that it can refresh its
            // bypass display.
            Frm005 frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
            frm005.SetBypass();
		}

		/// <summary>
		/// Keeps keyboard focus, the active slider and Eq.CurrEqIndex on the same band.
		/// </summary>
		private void eqc_GotFocus(object sender, EventArgs e)
		{
			EqControl ctrl = sender as EqControl;
			foreach (Control cl in pnl_Eqc.Controls)
			{
				if (!(cl is EqControl))
					continue;
				var t = cl as EqControl;
				t.Activity = t.Name == ctrl.Name;
			}
			_eqIndex = int.Parse(ctrl.Name.Replace("eqc_", ""));
			Eq.CurrEqIndex = _eqIndex;
		}

		/// <summary>
		/// Works in the reverse direction of eqc_ValueChanged. The dragged point on the curve is
		/// copied, type included, into the model and then into the slider, and the send is deferred
		/// to tm_Send.
		/// </summary>
		private void Eq_PeqMoved(object sender, EventArgs e)
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			_eqIndex = Eq.CurrEqIndex;
			dm.PeqList[_chn][_eqIndex].Peq.Bypass = Eq.MainPeqList[_eqIndex].Bypass;
			dm.PeqList[_chn][_eqIndex].Peq.Fc = Eq.MainPeqList[_eqIndex].Fc;
			dm.PeqList[_chn][_eqIndex].Peq.Gain = Eq.MainPeqList[_eqIndex].Gain;
			dm.PeqList[_chn][_eqIndex].Peq.Q = Eq.MainPeqList[_eqIndex].Q;
			dm.PeqList[_chn][_eqIndex].Peq.Type = Eq.MainPeqList[_eqIndex].Type;
			// Only Fc, gain and Q are pushed back to the slider; its bypass state is left as it
			// is.
			var ctrl = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex] as EqControl;
			ctrl.Fc = dm.PeqList[_chn][Eq.CurrEqIndex].Peq.Fc;
			ctrl.Gain = dm.PeqList[_chn][Eq.CurrEqIndex].Peq.Gain;
			ctrl.Q = dm.PeqList[_chn][Eq.CurrEqIndex].Peq.Q;

			//关联通道设置
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					if (dm.PeqList[s1].Length <= _eqIndex)
						continue;
					dm.PeqList[s1][_eqIndex].Peq = (Peq)dm.PeqList[_chn][_eqIndex].Peq.Clone();

					if (_filterList.Contains(s1))
					{
						int i = int.Parse(s1.Replace("Out", ""));
						Eq.SetOtherEq(i, _eqIndex, dm.PeqList[s1][_eqIndex].Peq.Type, dm.PeqList[s1][_eqIndex].Peq.Fc, dm.PeqList[s1][_eqIndex].Peq.Gain, dm.PeqList[s1][_eqIndex].Peq.Q, dm.PeqList[s1][_eqIndex].Peq.Bypass);
					}
				}
				break;
			}

			tm_Send.EqIndex = _eqIndex;
			tm_Send.Enabled = true;
		}

		/// <summary>
		/// Moves focus to the slider of the band clicked on the curve; each child of pnl_Eqc is
		/// cast to EqControl without a type test.
		/// </summary>
		private void Eq_EqPressed(object sender, EventArgs e)
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			_eqIndex = Eq.CurrEqIndex;
			var ctrl = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex] as EqControl;
			foreach (Control cl in pnl_Eqc.Controls)
			{
				var t = cl as EqControl;
				t.Activity = t.Name == ctrl.Name;
				if (t.Activity)
					t.Focus();
			}
			ctrl.SetGainFouse();
		}

		/// <summary>
		/// Takes the final state after a curve drag, writes it to the model and sends it at once
		/// with frame code 6 for the channel and its linked channels.
		/// </summary>
		private void Eq_EqMouseUp(object sender, EventArgs e)
		{
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			int idx = Eq.CurrEqIndex;
			_eqIndex = idx;
			dm.PeqList[_chn][idx].Peq.Bypass = Eq.MainPeqList[idx].Bypass;
			dm.PeqList[_chn][idx].Peq.Fc = Eq.MainPeqList[idx].Fc;
			dm.PeqList[_chn][idx].Peq.Gain = Eq.MainPeqList[idx].Gain;
			dm.PeqList[_chn][idx].Peq.Q = Eq.MainPeqList[idx].Q;
			dm.PeqList[_chn][idx].Peq.Type = Eq.MainPeqList[idx].Type;

			FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[_chn][idx], 6, false);
			//关联通道设置
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					if (dm.PeqList[s1].Length <= _eqIndex)
						continue;
					dm.PeqList[s1][_eqIndex].Peq = (Peq)dm.PeqList[_chn][_eqIndex].Peq.Clone();

					FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.PeqList[s1][_eqIndex], 6, false);
				}
				break;
			}
		}
		/// <summary>
		/// 总均衡设置
		/// </summary>
		public void ResetEq()
		{
			//设均衡默认值
			CultureInfo ci = CultureInfo.InvariantCulture;
			// Restores every band of the current channel to the defaults in defdt. Fc comes from
			// the comma list in the PEQ Fc row, one entry per band index; bypass, gain, Q and type
			// come from single rows.
			DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
			DataRow[] row = dt.Select(@"module='PEQ' and chntype='Out' and parmname='Fc'");
			string[] defaultFcs = row[0]["defvalue"].ToString().Split(',');
			DevMess dm = (CSysMess.CurDevRow["mess"] as DevMess);
			//恢复预置的均衡
			String sql = "module='PEQ' and chntype='Out'";
			DataRow[] myrow;
			byte proid=Convert.ToByte(CSysMess.CurDevRow["proid"].ToString());
			// For proid 160, Out2 and Out3 take Fc from fcOut23, and Out4 and Out5 take it from fcOut45,
			// both indexed by band.
			uint[] fcOut23 = new uint[] { 25, 40, 63, 100, 160, 250, 400, 630, 1000, 1600, 2500, 4000, 6300, 10000, 16000 };
			uint[] fcOut45 = new uint[] { 25, 40, 63, 100, 160, 250, 400, 630, 1000 };
			for (int i = 0; i < dm.PeqList[_chn].Length; i++)
			{
				//旁路
				myrow = dt.Select(sql + " and parmname='Bypass'");
				dm.PeqList[_chn][i].Peq.Bypass = Convert.ToByte(myrow[0]["defvalue"].ToString());
				dm.PeqList[_chn][i].Peq.Fc = Convert.ToUInt32(defaultFcs[i]);
				if (proid==160)
				{
					if ((_chn=="Out2"||Chn=="Out3"))
					{
						dm.PeqList[_chn][i].Peq.Fc = fcOut23[i];
					}
					if (_chn=="Out4"||Chn=="Out5")
					{
						dm.PeqList[_chn][i].Peq.Fc=fcOut45[i];
					}
				}
				//增益
				myrow = dt.Select(sql + " and parmname='Gain'");
				// Parsed with the invariant culture, so a value such as 0.7 reads the same under
				// any system locale.
				dm.PeqList[_chn][i].Peq.Gain = (float)Convert.ToDecimal((myrow[0]["defvalue"].ToString()), ci);
				//Q
				myrow = dt.Select(sql + " and parmname='Q'");
				dm.PeqList[_chn][i].Peq.Q = (float)Convert.ToDecimal((myrow[0]["defvalue"].ToString()), ci);
				//type
				myrow = dt.Select(sql + " and parmname='Type'");
				dm.PeqList[_chn][i].Peq.Type = Convert.ToByte(myrow[0]["defvalue"].ToString());
				Eq.SetEq(i, dm.PeqList[_chn][i].Peq.Type, dm.PeqList[_chn][i].Peq.Fc, dm.PeqList[_chn][i].Peq.Gain, dm.PeqList[_chn][i].Peq.Q, dm.PeqList[_chn][i].Peq.Bypass);

				//关联通道设置
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						if (dm.PeqList[s1].Length <= i)
							continue;
						dm.PeqList[s1][i].Peq = dm.PeqList[_chn][i].Peq.Clone() as Peq;

						if (_filterList.Contains(s1))
						{
							int j = int.Parse(s1.Replace("Out", ""));
							Eq.SetOtherEq(j, i, dm.PeqList[s1][i].Peq.Type, dm.PeqList[s1][i].Peq.Fc, dm.PeqList[s1][i].Peq.Gain, dm.PeqList[s1][i].Peq.Q, dm.PeqList[s1][i].Peq.Bypass);
						}
					}
					break;
				}
				if (!(pnl_Eqc.Controls["eqc_" + i] as EqControl == null))
				{
					var ctrl = pnl_Eqc.Controls["eqc_" + i] as EqControl;
					ctrl.Gain = dm.PeqList[_chn][i].Peq.Gain;
					ctrl.Fc = dm.PeqList[_chn][i].Peq.Fc;
					ctrl.Q = dm.PeqList[_chn][i].Peq.Q;
					ctrl.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
				}
			}


			// After the model is reset, one reset frame with code 16 carrying only the channel
			// number goes out for the current channel and for every channel of its link group.
			ProEqRest eqr = new ProEqRest();
			eqr.Channel = byte.Parse(_chn.Replace("Out", ""));
			FrameBuild.BuildFrame(CSysMess.CurDevRow, eqr, 16, false);
			//关联通道设置
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					// The same object is reused, and only Channel changes before each frame.
					eqr.Channel = byte.Parse(s1.Replace("Out", ""));
					FrameBuild.BuildFrame(CSysMess.CurDevRow, eqr, 16, false);
				}
				break;
			}
			// The channel is marked as not fully bypassed whatever the default bypass value, and
			// Frm005 is told to refresh.
			_eqBypass = false;
			Eq.AllByPass = _eqBypass;
			//修改总旁路状态
			var frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
			frm005.SetBypass();
		}
		/// <summary>
		/// 总旁路
		/// </summary>
		/// <param name="bypass"></param>
		public void BypassEq(bool bypass)
		{
			// Sets Bypass on every band of the current channel to 1 or 0 and mirrors the bands
			// into linked channels and sliders. It then sends one channel bypass frame with code
			// 17 per channel; Convert.ToByte turns true into 1 and false into 0.
			DevMess dm = (CSysMess.CurDevRow["mess"] as DevMess);
			_eqBypass = bypass;
			for (int i = 0; i < dm.PeqList[_chn].Length; i++)
			{
				dm.PeqList[_chn][i].Peq.Bypass = _eqBypass ? (byte)1 : (byte)0;
				Eq.SetEq(i, dm.PeqList[_chn][i].Peq.Type, dm.PeqList[_chn][i].Peq.Fc, dm.PeqList[_chn][i].Peq.Gain, dm.PeqList[_chn][i].Peq.Q, dm.PeqList[_chn][i].Peq.Bypass);

				//关联通道设置
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						if (dm.PeqList[s1].Length <= i)
							continue;
						dm.PeqList[s1][i].Peq = (Peq)dm.PeqList[_chn][i].Peq.Clone();
						if (_filterList.Contains(s1))
						{
							int j = int.Parse(s1.Replace("Out", ""));
							Eq.SetOtherEq(j, i, dm.PeqList[s1][i].Peq.Type, dm.PeqList[s1][i].Peq.Fc, dm.PeqList[s1][i].Peq.Gain, dm.PeqList[s1][i].Peq.Q, dm.PeqList[s1][i].Peq.Bypass);
						}
					}
					break;
				}

				if (!(pnl_Eqc.Controls["eqc_" + i] as EqControl == null))
				{
					var ctrl = pnl_Eqc.Controls["eqc_" + i] as EqControl;
					ctrl.Bypass = dm.PeqList[_chn][i].Peq.Bypass;
				}
			}

			ProEqBp eqr = new ProEqBp();
			eqr.Channel = byte.Parse(_chn.Replace("Out", ""));
			eqr.Bypass = Convert.ToByte(_eqBypass);
			FrameBuild.BuildFrame(CSysMess.CurDevRow, eqr, 17, false);
			//关联通道设置
			foreach (string s in AppCommon.AmLink)
			{
				if (!s.Contains(_chn))
					continue;
				string[] linkedChns = s.Split(',');
				foreach (string s1 in linkedChns)
				{
					eqr.Channel = byte.Parse(s1.Replace("Out", ""));
					FrameBuild.BuildFrame(CSysMess.CurDevRow, eqr, 17, false);
				}
				break;//结束s循环
			}

			Eq.AllByPass = _eqBypass;
		}
		/// <summary>
		/// 是否是图形均衡
		/// </summary>
		/// <param name="isGeq"></param>
		/// <returns></returns>
		public bool SetEqMode(bool isGeq)
		{
			// Switching to GEQ resets the bands first, while Eq is still in its previous mode,
			// then changes Eq and every slider. Switching to PEQ keeps the current values. The
			// method always returns true.
			if (isGeq)
			{
				//先设置Eq参数(参数应先处理）
				ResetEq();
				Eq.EqType = EqualizerList.OprateType.GEQ;
			}
			else
			{
				Eq.EqType = EqualizerList.OprateType.PEQ;
			}

			foreach (Control cl in pnl_Eqc.Controls)
			{
				if (!(cl is EqControl))
					continue;
				var t = cl as EqControl;
				t.Peq = !isGeq;
			}

			return true;
		}

		private void Eq_HlpMoved(object sender, EventArgs e)
		{
			// During a filter drag the model follows the curve and linked channels copy it, but
			// the device send is left to tmHlp, with HlpfType naming the filter.
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

			// MainHLpList[0] is the high-pass item and [1] the low-pass item of the main curve.
			if (Eq.SelectedHlpItem.HorL == "H")
			{
				dm.HpfList[_chn].Hlpf.Fc = Eq.MainHLpList[0].Fc;
				// A high-pass Fc at or below 20 counts as bypassed: dragging to 20 gives Bypass 1,
				// and 21 gives 0.
				dm.HpfList[_chn].Hlpf.Bypass = dm.HpfList[_chn].Hlpf.Fc <= 20 ? (byte)1 : (byte)0;
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						dm.HpfList[s1].Hlpf = (Hlpf)dm.HpfList[_chn].Hlpf.Clone();
						int i = int.Parse(s1.Replace("Out", ""));
						// Linked channels are redrawn only if they are shown as overlays.
						if (Eq.HLpList.ContainsKey(i))
						{
							byte hltype = Convert.ToByte(EqhltpList[dm.HpfList[s1].Hlpf.Type], 16);
							Eq.SetOtherHlp(i, "H", dm.HpfList[s1].Hlpf.Fc, hltype, dm.HpfList[s1].Hlpf.Bypass);
						}
					}
					break;
				}
			}
			else
			{
				dm.LpfList[_chn].Hlpf.Fc = Eq.MainHLpList[1].Fc;
				// The low pass counts as bypassed only at exactly 22000.
				dm.LpfList[_chn].Hlpf.Bypass = dm.LpfList[_chn].Hlpf.Fc == 22000 ? (byte)1 : (byte)0;
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						dm.LpfList[s1].Hlpf = (Hlpf)dm.LpfList[_chn].Hlpf.Clone();
						int i = int.Parse(s1.Replace("Out", ""));
						if (Eq.HLpList.ContainsKey(i))
						{
							byte hltype = Convert.ToByte(EqhltpList[dm.LpfList[s1].Hlpf.Type], 16);
							Eq.SetOtherHlp(i, "L", dm.LpfList[s1].Hlpf.Fc, hltype, dm.LpfList[s1].Hlpf.Bypass);
						}
					}
					break;
				}
			}

			// RefreshHlp redraws the main filters and, through SetFilterList, every overlay;
			// Frm005 then refreshes its Fc display.
			RefreshHlp();

			Frm005 frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
			frm005.RefreshFc();

			tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
			tmHlp.Enabled = true;
		}

		private void Eq_HlpMouseUp(object sender, EventArgs e)
		{
			// Takes the final filter state after a drag. Here a high pass is bypassed only at
			// exactly 20, and frames with code 19 go out at once for the channel and its link
			// group.
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			if (Eq.SelectedHlpItem.HorL == "H")
			{
				dm.HpfList[_chn].Hlpf.Fc = Eq.MainHLpList[0].Fc;
				dm.HpfList[_chn].Hlpf.Bypass = dm.HpfList[_chn].Hlpf.Fc == 20 ? (byte)1 : (byte)0;
				FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[_chn], 19, false);
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						dm.HpfList[s1].Hlpf = (Hlpf)dm.HpfList[_chn].Hlpf.Clone();
						FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[s1], 19, false);
					}
					break;
				}
			}
			else
			{
				dm.LpfList[_chn].Hlpf.Fc = Eq.MainHLpList[1].Fc;
				dm.LpfList[_chn].Hlpf.Bypass = dm.LpfList[_chn].Hlpf.Fc == 22000 ? (byte)1 : (byte)0;
				FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[_chn], 19, false);
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						dm.LpfList[s1].Hlpf = (Hlpf)dm.LpfList[_chn].Hlpf.Clone();
						FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[s1], 19, false);
					}
					break;
				}
			}

			RefreshHlp();

			Frm005 frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
			frm005.RefreshFc();
		}

		private void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Sends the filter named by HlpfType for the current channel and its linked channels,
			// re-cloning the filter first, then stops the timer.
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;

			if (tmHlp.HlpfType == "H")
			{
				FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[_chn], 19, false);
				//关联通道处理
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						dm.HpfList[s1].Hlpf = (Hlpf)dm.HpfList[_chn].Hlpf.Clone();

						FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.HpfList[s1], 19, false);
					}
					break;
				}
			}
			else
			{
				FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[_chn], 19, false);

				//关联通道处理
				foreach (string s in AppCommon.AmLink)
				{
					if (!s.Contains(_chn))
						continue;
					string[] linkedChns = s.Split(',');
					foreach (string s1 in linkedChns)
					{
						dm.LpfList[s1].Hlpf = (Hlpf)dm.LpfList[_chn].Hlpf.Clone();

						FrameBuild.BuildFrame(CSysMess.CurDevRow, dm.LpfList[s1], 19, false);
					}
					break;
				}
			}

			tmHlp.Enabled = false;
		}

		/// <summary>
		/// 设置滤波器关联
		/// </summary>
		/// <param name="outlist"></param>
		public void SetFilterList(List<string> outlist)
		{
			// Rebuilds all overlay curves from outlist. Every overlay entry is removed, then each
			// listed channel other than the current one gets its filters and bands copied from the
			// model.
			DevMess dm = CSysMess.CurDevRow["mess"] as DevMess;
			// The keys are copied to an array because entries are removed while iterating; the
			// HLpList entries share the same keys, since both are added together below.
			var keys = Eq.PeqList.Keys.ToArray();
			foreach (int i in keys)
			{
				if (Eq.PeqList.ContainsKey(i))
					Eq.PeqList.Remove(i);

				if (Eq.HLpList.ContainsKey(i))
					Eq.HLpList.Remove(i);
			}

			foreach (string s in outlist)
			{
				int i = int.Parse(s.Replace("Out", ""));
				if (s == _chn)
					continue;
				var hlp = new EqualizerList.Hlp[2];
				// The second filter slot gets Type 1 before SetOtherHlp fills in both slots.
				hlp[1].Type = 1;
				Eq.HLpList.Add(i, hlp);

				byte hltype = Convert.ToByte(EqhltpList[dm.HpfList[s].Hlpf.Type], 16);
				byte lltype = Convert.ToByte(EqhltpList[dm.LpfList[s].Hlpf.Type], 16);

				Eq.SetOtherHlp(i, "H", dm.HpfList[s].Hlpf.Fc, hltype, dm.HpfList[s].Hlpf.Bypass);
				Eq.SetOtherHlp(i, "L", dm.LpfList[s].Hlpf.Fc, lltype, dm.LpfList[s].Hlpf.Bypass);

				//Eq
				var peq = new EqualizerList.Peq[dm.PeqList[s].Length];
				Eq.PeqList.Add(i, peq);

				for (int j = 0; j < dm.PeqList[s].Length; j++)
				{
					Eq.SetOtherEq(i, j, dm.PeqList[s][j].Peq.Type,dm.PeqList[s][j].Peq.Fc, dm.PeqList[s][j].Peq.Gain, dm.PeqList[s][j].Peq.Q, dm.PeqList[s][j].Peq.Bypass);
				}
			}

			// Stores the given list itself, so the caller's list becomes _filterList.
			_filterList = outlist;

			//处理checkbox
			foreach (Control cl in pnl_filter.Controls)
			{
				if (!(cl is MyCheckBox))
					continue;
				var chk = cl as MyCheckBox;
				if (chk.Name == _chn)
					continue;//当前通道CheckBox为true
				// Setting Checked raises chk_CheckedChanged for each box whose state actually
				// changes.
				chk.Checked = _filterList.Contains(chk.Name);
			}

			var chnchk = pnl_filter.Controls[_chn] as MyCheckBox;
			chnchk.Checked = true;
			
			Eq.Invalidate(false);
		}

		/// <summary>
		/// 关联滤波通道连接
		/// </summary>
		private void chk_CheckedChanged(object sender, EventArgs e)
		{
			// Rebuilds _filterList from the state of all boxes rather than just the sender, then
			// redraws the overlays.
			var chk = sender as MyCheckBox;
			// Unticking the current channel's box is undone at once, because it is always drawn as
			// the main curve.
			if (chk.Name == _chn)
			{
				chk.Checked = true;
				return;
			}
			foreach (Control cl in pnl_filter.Controls)
			{
				if (!(cl is MyCheckBox))
					continue;
				var box = cl as MyCheckBox;
				var boxChn = box.Name;
				if (boxChn == _chn)
					continue;
				if (box.Checked)
				{
					if (_filterList.Contains(boxChn))
						continue;
					_filterList.Add(boxChn);
				}
				else
				{
					if (!_filterList.Contains(boxChn))
						continue;
					_filterList.Remove(boxChn);
				}
			}
			SetFilterList(_filterList);
		}
		#region IForm 成员

		/// <summary>
		/// Hands text translation of all controls to AppCommon.SetText.
		/// </summary>
		public void SetLanguage()
		{
			AppCommon.SetText(this);
		}

		#endregion IForm 成员

		#region 属性

		protected override CreateParams CreateParams
		{
			get
			{
				// WS_EX_COMPOSITED makes Windows paint the form and its children bottom to top
				// with double buffering, which avoids flicker while the curve and sliders redraw.
				const int ws_ex_composited = 0x02000000;
				CreateParams cp = base.CreateParams;
				cp.ExStyle = cp.ExStyle | ws_ex_composited;
				return cp;
			}
		}

		#endregion 属性

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out Eq on top with 31 band items and the H and L filter items, the channel
		/// checkboxes on its right, and below it the slider panel with five default sliders and the
		/// row labels. Both timers use the form as SynchronizingObject, so their Elapsed handlers
		/// run on its thread: tmHlp every 150 and tm_Send every 200 milliseconds.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm002));
			HlpItem hlpItem1 = new HlpItem();
			HlpItem hlpItem2 = new HlpItem();
			this.pnl_Link = new MyPanel();
			this.Eq = new EqualizerList();
			this.pnl_filter = new Panel();
			this.Out7 = new MyCheckBox();
			this.Out6 = new MyCheckBox();
			this.Out5 = new MyCheckBox();
			this.Out4 = new MyCheckBox();
			this.Out3 = new MyCheckBox();
			this.Out2 = new MyCheckBox();
			this.Out1 = new MyCheckBox();
			this.Out0 = new MyCheckBox();
			this.myPanel2 = new MyPanel();
			this.pnl_Fc = new Panel();
			this.myLable12 = new MyLable();
			this.myLable11 = new MyLable();
			this.myLable10 = new MyLable();
			this.myLable9 = new MyLable();
			this.myLable8 = new MyLable();
			this.myLable7 = new MyLable();
			this.myLable6 = new MyLable();
			this.pnl_Eqc = new Panel();
			this.eqc_4 = new EqControl();
			this.eqc_3 = new EqControl();
			this.eqc_2 = new EqControl();
			this.eqc_1 = new EqControl();
			this.eqc_0 = new EqControl();
			this.panel2 = new Panel();
			this.myLable5 = new MyLable();
			this.myLable4 = new MyLable();
			this.myLable3 = new MyLable();
			this.myLable2 = new MyLable();
			this.myLable1 = new MyLable();
			this.tmHlp = new MyTimer();
			this.tm_Send = new MyTimer();
			this.pnl_Link.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Eq)).BeginInit();
			this.pnl_filter.SuspendLayout();
			this.myPanel2.SuspendLayout();
			this.pnl_Fc.SuspendLayout();
			this.pnl_Eqc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eqc_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_0)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
			this.SuspendLayout();
			// 
			// pnl_Link
			// 
			this.pnl_Link.BackColor = Color.FromArgb(251, 251, 251);
			this.pnl_Link.Border3DStyle = MyPanel.BorderMode.Rectangle;
			this.pnl_Link.BorderColor = Color.DarkGray;
			this.pnl_Link.Controls.Add(this.Eq);
			this.pnl_Link.Controls.Add(this.pnl_filter);
			this.pnl_Link.Dock = DockStyle.Fill;
			this.pnl_Link.Location = new Point(0, 0);
			this.pnl_Link.MouseWheelScroll = true;
			this.pnl_Link.Name = "pnl_Link";
			this.pnl_Link.Padding = new Padding(0);
			this.pnl_Link.Size = new Size(1020, 173);
			this.pnl_Link.TabIndex = 6;
			// 
			// Eq
			// 
			this.Eq.ActiveItemColor = Color.Teal;
			this.Eq.AllByPass = false;
			this.Eq.AllVisible = true;
			this.Eq.BackColor = Color.WhiteSmoke;
			this.Eq.BackgroundImageLayout = ImageLayout.Center;
			this.Eq.BrightLineColor = Color.SteelBlue;
			this.Eq.BtnTextFont = new Font("Calibri", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Eq.ChnFont = new Font("Calibri", 30F, FontStyle.Bold);
			this.Eq.ChnFontColor = Color.White;
			this.Eq.ColorList = ((Dictionary<int, Color>)(resources.GetObject("Eq.ColorList")));
			this.Eq.CurrEqIndex = 0;
			this.Eq.DarkLineColor = Color.SteelBlue;
			this.Eq.DecCount = 12;
			this.Eq.Dock = DockStyle.Fill;
			for (int i = 0; i < 31; i++)
			{
				EqItem eqItem = new EqItem();
				eqItem.BackColor = Color.Black;
				eqItem.Bypass = 0;
				eqItem.EqIndex = i;
				eqItem.Fc = 0;
				eqItem.Gain = 0F;
				eqItem.HoverImage = null;
				eqItem.IsSelect = false;
				eqItem.MouseState = ControlState.Normal;
				eqItem.Name = i.ToString();
				eqItem.NorImage = null;
				eqItem.Q = 0F;
				eqItem.Rect = new Rectangle(0, 0, 0, 0);
				eqItem.Rectangle = ((RectangleF)(resources.GetObject("eqItem" + (i + 1) + ".Rectangle")));
				eqItem.SelectedHoverImage = null;
				eqItem.SelectedImage = null;
				eqItem.Tag = null;
				eqItem.Text = (i + 1).ToString();
				eqItem.Type = 0;
				this.Eq.EqItems.Add(eqItem);
			}
			this.Eq.EqItemSize = new Size(15, 15);
			this.Eq.EqType = EqualizerList.OprateType.PEQ;
			this.Eq.FcPlaces = 0;
			this.Eq.FontColor = SystemColors.ControlText;
			this.Eq.FormStyle = EqualizerList.EqStyle.Normal;
			hlpItem1.BackColor = Color.Black;
			hlpItem1.Bypass = 0;
			hlpItem1.Fc = 0;
			hlpItem1.HlpIndex = 0;
			hlpItem1.HorL = "H";
			hlpItem1.IsSelect = false;
			hlpItem1.MouseState = ControlState.Normal;
			hlpItem1.Name = "0_H";
			hlpItem1.Rectangle = ((RectangleF)(resources.GetObject("hlpItem1.Rectangle")));
			hlpItem1.Slope = 0;
			hlpItem1.Tag = null;
			hlpItem1.Text = "H";
			hlpItem1.Type = 0;
			hlpItem1.Visible = true;
			hlpItem2.BackColor = Color.Black;
			hlpItem2.Bypass = 0;
			hlpItem2.Fc = 0;
			hlpItem2.HlpIndex = 0;
			hlpItem2.HorL = "L";
			hlpItem2.IsSelect = false;
			hlpItem2.MouseState = ControlState.Normal;
			hlpItem2.Name = "0_L";
			hlpItem2.Rectangle = ((RectangleF)(resources.GetObject("hlpItem2.Rectangle")));
			hlpItem2.Slope = 0;
			hlpItem2.Tag = null;
			hlpItem2.Text = "L";
			hlpItem2.Type = 0;
			hlpItem2.Visible = true;
			this.Eq.HlpItems.Add(hlpItem1);
			this.Eq.HlpItems.Add(hlpItem2);
			this.Eq.HlpItemSize = new Size(16, 16);
			this.Eq.IsDrawText = false;
			this.Eq.ItemColor = Color.Black;
			this.Eq.ItemDiffColor = false;
			this.Eq.Location = new Point(1, 1);
			this.Eq.MainCurveColor = Color.FromArgb(0, 100, 0);
			this.Eq.MaxGain = 15;
			this.Eq.MaxTickGain = 18;
			this.Eq.MinGain = -15;
			this.Eq.MinTickGain = -18;
			this.Eq.Name = "Eq";
			this.Eq.PeqBtnColorList = ((List<Color>)(resources.GetObject("Eq.PeqBtnColorList")));
			this.Eq.PStyte = EqualizerList.PointStyle.Circle;
			this.Eq.SelectedHlpIndex = 0;
			this.Eq.SelectType = EqualizerList.Select.Peq;
			this.Eq.ShowLockMenu = false;
			this.Eq.ShowPhase = false;
			this.Eq.Size = new Size(972, 170);
			this.Eq.SteptGain = 3;
			this.Eq.TabIndex = 0;
			this.Eq.TableBottom = 17F;
			this.Eq.TableLeft = 38F;
			this.Eq.TableRight = 5F;
			this.Eq.TableTop = 6F;
			this.Eq.TabStop = false;
			this.Eq.Text = "CH 1";
			this.Eq.TextFont = new Font("Arial", 8F);
			this.Eq.TickColor = Color.Black;
			this.Eq.TickStept = 2;
			this.Eq.PeqMoved += new EventHandler(this.Eq_PeqMoved);
			this.Eq.HlpMoved += new EventHandler(this.Eq_HlpMoved);
			this.Eq.EqPressed += new EventHandler(this.Eq_EqPressed);
			this.Eq.HlpMouseUp += new EventHandler(this.Eq_HlpMouseUp);
			this.Eq.EqMouseUp += new EventHandler(this.Eq_EqMouseUp);
			// 
			// pnl_filter
			// 
			this.pnl_filter.BackColor = Color.WhiteSmoke;
			this.pnl_filter.Controls.Add(this.Out7);
			this.pnl_filter.Controls.Add(this.Out6);
			this.pnl_filter.Controls.Add(this.Out5);
			this.pnl_filter.Controls.Add(this.Out4);
			this.pnl_filter.Controls.Add(this.Out3);
			this.pnl_filter.Controls.Add(this.Out2);
			this.pnl_filter.Controls.Add(this.Out1);
			this.pnl_filter.Controls.Add(this.Out0);
			this.pnl_filter.Dock = DockStyle.Right;
			this.pnl_filter.Location = new Point(973, 1);
			this.pnl_filter.Name = "pnl_filter";
			this.pnl_filter.Size = new Size(45, 170);
			this.pnl_filter.TabIndex = 1;
			// 
			// Out7
			// 
			this.Out7.AutoSize = true;
			this.Out7.BackColor = Color.Transparent;
			this.Out7.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out7.ForeColor = Color.Gray;
			this.Out7.Location = new Point(0, 136);
			this.Out7.Name = "Out7";
			this.Out7.Size = new Size(46, 18);
			this.Out7.TabIndex = 8;
			this.Out7.Text = "CH8";
			this.Out7.UseVisualStyleBackColor = false;
			// 
			// Out6
			// 
			this.Out6.AutoSize = true;
			this.Out6.BackColor = Color.Transparent;
			this.Out6.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out6.ForeColor = Color.Purple;
			this.Out6.Location = new Point(0, 117);
			this.Out6.Name = "Out6";
			this.Out6.Size = new Size(46, 18);
			this.Out6.TabIndex = 7;
			this.Out6.Text = "CH7";
			this.Out6.UseVisualStyleBackColor = false;
			// 
			// Out5
			// 
			this.Out5.AutoSize = true;
			this.Out5.BackColor = Color.Transparent;
			this.Out5.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out5.ForeColor = Color.Blue;
			this.Out5.Location = new Point(0, 98);
			this.Out5.Name = "Out5";
			this.Out5.Size = new Size(46, 18);
			this.Out5.TabIndex = 6;
			this.Out5.Text = "CH6";
			this.Out5.UseVisualStyleBackColor = false;
			// 
			// Out4
			// 
			this.Out4.AutoSize = true;
			this.Out4.BackColor = Color.Transparent;
			this.Out4.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out4.ForeColor = Color.Green;
			this.Out4.Location = new Point(0, 79);
			this.Out4.Name = "Out4";
			this.Out4.Size = new Size(46, 18);
			this.Out4.TabIndex = 5;
			this.Out4.Text = "CH5";
			this.Out4.UseVisualStyleBackColor = false;
			// 
			// Out3
			// 
			this.Out3.AutoSize = true;
			this.Out3.BackColor = Color.Transparent;
			this.Out3.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out3.ForeColor = Color.Yellow;
			this.Out3.Location = new Point(0, 60);
			this.Out3.Name = "Out3";
			this.Out3.Size = new Size(46, 18);
			this.Out3.TabIndex = 4;
			this.Out3.Text = "CH4";
			this.Out3.UseVisualStyleBackColor = false;
			// 
			// Out2
			// 
			this.Out2.AutoSize = true;
			this.Out2.BackColor = Color.Transparent;
			this.Out2.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out2.ForeColor = Color.FromArgb(255, 102, 0);
			this.Out2.Location = new Point(0, 41);
			this.Out2.Name = "Out2";
			this.Out2.Size = new Size(46, 18);
			this.Out2.TabIndex = 3;
			this.Out2.Text = "CH3";
			this.Out2.UseVisualStyleBackColor = false;
			// 
			// Out1
			// 
			this.Out1.AutoSize = true;
			this.Out1.BackColor = Color.Transparent;
			this.Out1.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out1.ForeColor = Color.Red;
			this.Out1.Location = new Point(0, 22);
			this.Out1.Name = "Out1";
			this.Out1.Size = new Size(46, 18);
			this.Out1.TabIndex = 2;
			this.Out1.Text = "CH2";
			this.Out1.UseVisualStyleBackColor = false;
			// 
			// Out0
			// 
			this.Out0.AutoSize = true;
			this.Out0.BackColor = Color.Transparent;
			this.Out0.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Out0.ForeColor = Color.Maroon;
			this.Out0.Location = new Point(0, 3);
			this.Out0.Name = "Out0";
			this.Out0.Size = new Size(46, 18);
			this.Out0.TabIndex = 1;
			this.Out0.Text = "CH1";
			this.Out0.UseVisualStyleBackColor = false;
			// 
			// myPanel2
			// 
			this.myPanel2.BackColor = Color.Transparent;
			this.myPanel2.Border3DStyle = MyPanel.BorderMode.Rectangle;
			this.myPanel2.BorderColor = Color.DarkGray;
			this.myPanel2.Controls.Add(this.pnl_Fc);
			this.myPanel2.Controls.Add(this.pnl_Eqc);
			this.myPanel2.Controls.Add(this.panel2);
			this.myPanel2.Dock = DockStyle.Bottom;
			this.myPanel2.Location = new Point(0, 173);
			this.myPanel2.MouseWheelScroll = true;
			this.myPanel2.Name = "myPanel2";
			this.myPanel2.Padding = new Padding(0);
			this.myPanel2.Size = new Size(1020, 169);
			this.myPanel2.TabIndex = 7;
			// 
			// pnl_Fc
			// 
			this.pnl_Fc.BackColor = Color.Transparent;
			this.pnl_Fc.Controls.Add(this.myLable12);
			this.pnl_Fc.Controls.Add(this.myLable11);
			this.pnl_Fc.Controls.Add(this.myLable10);
			this.pnl_Fc.Controls.Add(this.myLable9);
			this.pnl_Fc.Controls.Add(this.myLable8);
			this.pnl_Fc.Controls.Add(this.myLable7);
			this.pnl_Fc.Controls.Add(this.myLable6);
			this.pnl_Fc.Location = new Point(34, 2);
			this.pnl_Fc.Name = "pnl_Fc";
			this.pnl_Fc.Size = new Size(984, 14);
			this.pnl_Fc.TabIndex = 1;
			this.pnl_Fc.Visible = false;
			// 
			// myLable12
			// 
			this.myLable12.BackColor = Color.FromArgb(100, 57, 55, 191);
			this.myLable12.BorderSize = 0;
			this.myLable12.Font = new Font("Calibri", 8F);
			this.myLable12.ForeColor = Color.DarkGray;
			this.myLable12.Location = new Point(912, 1);
			this.myLable12.Name = "myLable12";
			this.myLable12.Size = new Size(64, 13);
			this.myLable12.TabIndex = 42;
			this.myLable12.Text = "超高音";
			this.myLable12.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable12.TextStyle = TextStyle.Normal;
			// 
			// myLable11
			// 
			this.myLable11.BackColor = Color.FromArgb(100, 77, 164, 130);
			this.myLable11.BorderSize = 0;
			this.myLable11.Font = new Font("Calibri", 8F);
			this.myLable11.ForeColor = Color.DarkGray;
			this.myLable11.Location = new Point(739, 1);
			this.myLable11.Name = "myLable11";
			this.myLable11.Size = new Size(172, 13);
			this.myLable11.TabIndex = 41;
			this.myLable11.Text = "高音";
			this.myLable11.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable11.TextStyle = TextStyle.Normal;
			// 
			// myLable10
			// 
			this.myLable10.BackColor = Color.FromArgb(100, 81, 164, 108);
			this.myLable10.BorderSize = 0;
			this.myLable10.Font = new Font("Calibri", 8F);
			this.myLable10.ForeColor = Color.DarkGray;
			this.myLable10.Location = new Point(583, 1);
			this.myLable10.Name = "myLable10";
			this.myLable10.Size = new Size(155, 13);
			this.myLable10.TabIndex = 40;
			this.myLable10.Text = "中高音";
			this.myLable10.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable10.TextStyle = TextStyle.Normal;
			// 
			// myLable9
			// 
			this.myLable9.BackColor = Color.FromArgb(100, 80, 164, 79);
			this.myLable9.BorderSize = 0;
			this.myLable9.Font = new Font("Calibri", 8F);
			this.myLable9.ForeColor = Color.DarkGray;
			this.myLable9.Location = new Point(405, 1);
			this.myLable9.Name = "myLable9";
			this.myLable9.Size = new Size(177, 13);
			this.myLable9.TabIndex = 39;
			this.myLable9.Text = "中音";
			this.myLable9.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable9.TextStyle = TextStyle.Normal;
			// 
			// myLable8
			// 
			this.myLable8.BackColor = Color.FromArgb(100, 168, 132, 82);
			this.myLable8.BorderSize = 0;
			this.myLable8.Font = new Font("Calibri", 8F);
			this.myLable8.ForeColor = Color.DarkGray;
			this.myLable8.Location = new Point(257, 1);
			this.myLable8.Name = "myLable8";
			this.myLable8.Size = new Size(147, 13);
			this.myLable8.TabIndex = 38;
			this.myLable8.Text = "中低音";
			this.myLable8.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable8.TextStyle = TextStyle.Normal;
			// 
			// myLable7
			// 
			this.myLable7.BackColor = Color.FromArgb(100, 164, 107, 80);
			this.myLable7.BorderSize = 0;
			this.myLable7.Font = new Font("Calibri", 8F);
			this.myLable7.ForeColor = Color.DarkGray;
			this.myLable7.Location = new Point(199, 1);
			this.myLable7.Name = "myLable7";
			this.myLable7.Size = new Size(57, 13);
			this.myLable7.TabIndex = 37;
			this.myLable7.Text = "低音";
			this.myLable7.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable7.TextStyle = TextStyle.Normal;
			// 
			// myLable6
			// 
			this.myLable6.BackColor = Color.FromArgb(100, 165, 79, 78);
			this.myLable6.BorderSize = 0;
			this.myLable6.Font = new Font("Calibri", 8F);
			this.myLable6.ForeColor = Color.DarkGray;
			this.myLable6.Location = new Point(5, 1);
			this.myLable6.Name = "myLable6";
			this.myLable6.Size = new Size(193, 13);
			this.myLable6.TabIndex = 36;
			this.myLable6.Text = "超低音";
			this.myLable6.TextAlign = ContentAlignment.MiddleCenter;
			this.myLable6.TextStyle = TextStyle.Normal;
			// 
			// pnl_Eqc
			// 
			this.pnl_Eqc.Controls.Add(this.eqc_4);
			this.pnl_Eqc.Controls.Add(this.eqc_3);
			this.pnl_Eqc.Controls.Add(this.eqc_2);
			this.pnl_Eqc.Controls.Add(this.eqc_1);
			this.pnl_Eqc.Controls.Add(this.eqc_0);
			this.pnl_Eqc.Dock = DockStyle.Fill;
			this.pnl_Eqc.Location = new Point(33, 1);
			this.pnl_Eqc.Name = "pnl_Eqc";
			this.pnl_Eqc.Size = new Size(985, 166);
			this.pnl_Eqc.TabIndex = 35;
			// 
			// eqc_4
			// 
			this.eqc_4.Activity = false;
			this.eqc_4.BackColor = Color.Transparent;
			this.eqc_4.Bypass = 0;
			this.eqc_4.DefaultValue = 0F;
			this.eqc_4.Fc = 22000;
			this.eqc_4.Gain = 0F;
			this.eqc_4.IndexText = "5";
			this.eqc_4.LeftRightKeyIncrement = 0.02F;
			this.eqc_4.Location = new Point(679, 3);
			this.eqc_4.MaxQ = 50F;
			this.eqc_4.MaxValue = 15F;
			this.eqc_4.MinQ = 0.3F;
			this.eqc_4.MinValue = -15F;
			this.eqc_4.MouseWheelIncrement = 0.2F;
			this.eqc_4.Name = "eqc_4";
			this.eqc_4.Peq = true;
			this.eqc_4.Q = 0.27F;
			this.eqc_4.Size = new Size(34, 226);
			this.eqc_4.TabIndex = 35;
			this.eqc_4.TabStop = false;
			this.eqc_4.TextFont = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.eqc_4.UpDownKeyIncrement = 0.1F;
			this.eqc_4.ValueType = EqControl.ChangeType.Gain;
			// 
			// eqc_3
			// 
			this.eqc_3.Activity = false;
			this.eqc_3.BackColor = Color.Transparent;
			this.eqc_3.Bypass = 0;
			this.eqc_3.DefaultValue = 0F;
			this.eqc_3.Fc = 22000;
			this.eqc_3.Gain = 0F;
			this.eqc_3.IndexText = "4";
			this.eqc_3.LeftRightKeyIncrement = 0.02F;
			this.eqc_3.Location = new Point(509, 3);
			this.eqc_3.MaxQ = 50F;
			this.eqc_3.MaxValue = 15F;
			this.eqc_3.MinQ = 0.3F;
			this.eqc_3.MinValue = -15F;
			this.eqc_3.MouseWheelIncrement = 0.2F;
			this.eqc_3.Name = "eqc_3";
			this.eqc_3.Peq = true;
			this.eqc_3.Q = 0.27F;
			this.eqc_3.Size = new Size(34, 226);
			this.eqc_3.TabIndex = 34;
			this.eqc_3.TabStop = false;
			this.eqc_3.TextFont = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.eqc_3.UpDownKeyIncrement = 0.1F;
			this.eqc_3.ValueType = EqControl.ChangeType.Gain;
			// 
			// eqc_2
			// 
			this.eqc_2.Activity = false;
			this.eqc_2.BackColor = Color.Transparent;
			this.eqc_2.Bypass = 0;
			this.eqc_2.DefaultValue = 0F;
			this.eqc_2.Fc = 22000;
			this.eqc_2.ForeColor = Color.White;
			this.eqc_2.Gain = 0F;
			this.eqc_2.IndexText = "3";
			this.eqc_2.LeftRightKeyIncrement = 0.02F;
			this.eqc_2.Location = new Point(339, 3);
			this.eqc_2.MaxQ = 50F;
			this.eqc_2.MaxValue = 15F;
			this.eqc_2.MinQ = 0.3F;
			this.eqc_2.MinValue = -15F;
			this.eqc_2.MouseWheelIncrement = 0.2F;
			this.eqc_2.Name = "eqc_2";
			this.eqc_2.Peq = true;
			this.eqc_2.Q = 0.27F;
			this.eqc_2.Size = new Size(34, 170);
			this.eqc_2.TabIndex = 33;
			this.eqc_2.TabStop = false;
			this.eqc_2.TextFont = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.eqc_2.UpDownKeyIncrement = 0.1F;
			this.eqc_2.ValueType = EqControl.ChangeType.Gain;
			// 
			// eqc_1
			// 
			this.eqc_1.Activity = false;
			this.eqc_1.BackColor = Color.Transparent;
			this.eqc_1.Bypass = 0;
			this.eqc_1.DefaultValue = 0F;
			this.eqc_1.Fc = 22000;
			this.eqc_1.ForeColor = Color.White;
			this.eqc_1.Gain = 0F;
			this.eqc_1.IndexText = "2";
			this.eqc_1.LeftRightKeyIncrement = 0.02F;
			this.eqc_1.Location = new Point(39, 3);
			this.eqc_1.MaxQ = 50F;
			this.eqc_1.MaxValue = 15F;
			this.eqc_1.MinQ = 0.3F;
			this.eqc_1.MinValue = -15F;
			this.eqc_1.MouseWheelIncrement = 0.2F;
			this.eqc_1.Name = "eqc_1";
			this.eqc_1.Peq = true;
			this.eqc_1.Q = 0.27F;
			this.eqc_1.Size = new Size(34, 226);
			this.eqc_1.TabIndex = 32;
			this.eqc_1.TabStop = false;
			this.eqc_1.TextFont = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.eqc_1.UpDownKeyIncrement = 0.1F;
			this.eqc_1.ValueType = EqControl.ChangeType.Gain;
			// 
			// eqc_0
			// 
			this.eqc_0.Activity = false;
			this.eqc_0.BackColor = Color.Transparent;
			this.eqc_0.Bypass = 0;
			this.eqc_0.DefaultValue = 0F;
			this.eqc_0.Fc = 22000;
			this.eqc_0.ForeColor = Color.White;
			this.eqc_0.Gain = 0F;
			this.eqc_0.IndexText = "1";
			this.eqc_0.LeftRightKeyIncrement = 0.02F;
			this.eqc_0.Location = new Point(-1, 3);
			this.eqc_0.MaxQ = 50F;
			this.eqc_0.MaxValue = 15F;
			this.eqc_0.MinQ = 0.3F;
			this.eqc_0.MinValue = -15F;
			this.eqc_0.MouseWheelIncrement = 0.2F;
			this.eqc_0.Name = "eqc_0";
			this.eqc_0.Peq = true;
			this.eqc_0.Q = 0.27F;
			this.eqc_0.Size = new Size(34, 226);
			this.eqc_0.TabIndex = 31;
			this.eqc_0.TabStop = false;
			this.eqc_0.TextFont = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.eqc_0.UpDownKeyIncrement = 0.1F;
			this.eqc_0.ValueType = EqControl.ChangeType.Gain;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.myLable5);
			this.panel2.Controls.Add(this.myLable4);
			this.panel2.Controls.Add(this.myLable3);
			this.panel2.Controls.Add(this.myLable2);
			this.panel2.Controls.Add(this.myLable1);
			this.panel2.Dock = DockStyle.Left;
			this.panel2.Location = new Point(1, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(32, 166);
			this.panel2.TabIndex = 36;
			// 
			// myLable5
			// 
			this.myLable5.AutoSize = true;
			this.myLable5.Font = new Font("Calibri", 8F);
			this.myLable5.ForeColor = SystemColors.ControlText;
			this.myLable5.Location = new Point(1, 150);
			this.myLable5.Name = "myLable5";
			this.myLable5.Size = new Size(31, 13);
			this.myLable5.TabIndex = 39;
			this.myLable5.Text = "状态";
			this.myLable5.TextStyle = TextStyle.Normal;
			// 
			// myLable4
			// 
			this.myLable4.AutoSize = true;
			this.myLable4.Font = new Font("Calibri", 8F);
			this.myLable4.ForeColor = SystemColors.ControlText;
			this.myLable4.Location = new Point(3, 56);
			this.myLable4.Name = "myLable4";
			this.myLable4.Size = new Size(31, 13);
			this.myLable4.TabIndex = 38;
			this.myLable4.Text = "增益";
			this.myLable4.TextStyle = TextStyle.Normal;
			// 
			// myLable3
			// 
			this.myLable3.AutoSize = true;
			this.myLable3.Font = new Font("Calibri", 8F);
			this.myLable3.ForeColor = SystemColors.ControlText;
			this.myLable3.Location = new Point(3, 38);
			this.myLable3.Name = "myLable3";
			this.myLable3.Size = new Size(28, 13);
			this.myLable3.TabIndex = 37;
			this.myLable3.Text = "Q 值";
			this.myLable3.TextStyle = TextStyle.Normal;
			// 
			// myLable2
			// 
			this.myLable2.AutoSize = true;
			this.myLable2.Font = new Font("Calibri", 8F);
			this.myLable2.ForeColor = SystemColors.ControlText;
			this.myLable2.Location = new Point(3, 20);
			this.myLable2.Name = "myLable2";
			this.myLable2.Size = new Size(31, 13);
			this.myLable2.TabIndex = 36;
			this.myLable2.Text = "频率";
			this.myLable2.TextStyle = TextStyle.Normal;
			// 
			// myLable1
			// 
			this.myLable1.AutoSize = true;
			this.myLable1.Font = new Font("Calibri", 8F);
			this.myLable1.ForeColor = SystemColors.ControlText;
			this.myLable1.Location = new Point(3, 4);
			this.myLable1.Name = "myLable1";
			this.myLable1.Size = new Size(31, 13);
			this.myLable1.TabIndex = 35;
			this.myLable1.Text = "标号";
			this.myLable1.TextStyle = TextStyle.Normal;
			// 
			// tmHlp
			// 
			this.tmHlp.Channel = null;
			this.tmHlp.EqIndex = 0;
			this.tmHlp.HlpfType = "0";
			this.tmHlp.Interval = 150D;
			this.tmHlp.SynchronizingObject = this;
			this.tmHlp.Tag = null;
			// 
			// tm_Send
			// 
			this.tm_Send.Channel = null;
			this.tm_Send.EqIndex = 0;
			this.tm_Send.HlpfType = "0";
			this.tm_Send.Interval = 200D;
			this.tm_Send.SynchronizingObject = this;
			this.tm_Send.Tag = null;
			// 
			// Frm002
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(251, 251, 251);
			this.ClientSize = new Size(1020, 342);
			this.Controls.Add(this.pnl_Link);
			this.Controls.Add(this.myPanel2);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Frm002";
			this.Text = "Frm002";
			this.pnl_Link.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Eq)).EndInit();
			this.pnl_filter.ResumeLayout(false);
			this.pnl_filter.PerformLayout();
			this.myPanel2.ResumeLayout(false);
			this.pnl_Fc.ResumeLayout(false);
			this.pnl_Eqc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eqc_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eqc_0)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
