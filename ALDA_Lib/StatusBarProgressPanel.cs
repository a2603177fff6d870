using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALDA_Lib
{
	public enum ProgressDisplayStyle
	{
		Caterpillar,
		LeftToRight,
		RightToLeft
	}

	/// <summary>
	/// A status-bar panel that carries a progress range beside its text.
	/// </summary>
	public class StatusBarProgressPanel : StatusBarPanel
	{
		public ProgressDisplayStyle AnimationStyle { get; set; }
		public TimeSpan AnimationTick { get; set; }
		public long StartPoint { get; set; }
		public long EndPoint { get; set; }
		public long ProgressPosition { get; set; }
		public long StepSize { get; set; }
		public bool ShowText { get; set; }
		public Font TextFont { get; set; }
	}
}
