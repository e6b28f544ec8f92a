/*
 * Static helpers that each take their target as a plain object, cast it to one WinForms type
 * (PictureBox, Label, Control, Form, JumpPanel or frmMain), then set one property, attach one
 * event handler, add a child control or run a layout pass. They share no state, so each call
 * stands alone and callers may apply them in any order. A target of the wrong runtime type makes
 * the cast throw InvalidCastException. Every method is marked NoInlining, so the JIT keeps each
 * one as a separate call.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Timers;
using System.Runtime.CompilerServices;
using LuckyDraw.Properties;
using org.in2bits.MyXls;
using System.Management;

namespace LuckyDraw
{
	public partial class frmMain : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabStop(object target, bool value)
		{
			((PictureBox)target).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTomatoColor()
		{
			return Color.Tomato;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelFlatStyle(object target, FlatStyle value)
		{
			((Label)target).FlatStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMargin(object target, Padding value)
		{
			((Control)target).Margin = value;
		}

		/// <summary>
		/// The max and min font sizes are set by separate calls, and nothing here checks that the
		/// minimum stays at or below the maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelMaxFontSize(object target, float value)
		{
			((JumpPanel)target).MaxFontSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelMinFontSize(object target, float value)
		{
			((JumpPanel)target).MinFontSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelTextAlign(object target, StringAlignment value)
		{
			((JumpPanel)target).TextAlign = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelTimerInterval(object target, int value)
		{
			((JumpPanel)target).TmrInterval = value;
		}

		/// <summary>
		/// ClientSize sizes the form's inner area, so the outer size also includes the border and
		/// title bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}

		/// <summary>
		/// Returns the live ControlCollection typed as object; AddControlToCollection casts it back
		/// before adding to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		/// <summary>
		/// Casts to frmMain rather than Control because DoubleBuffered is protected, and this class
		/// can only reach it through its own type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDoubleBuffered(object target, bool value)
		{
			((frmMain)target).DoubleBuffered = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object target, object icon)
		{
			((Form)target).Icon = (Icon)icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object name)
		{
			((Control)target).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormStartPosition(object target, FormStartPosition value)
		{
			((Form)target).StartPosition = value;
		}

		/// <summary>
		/// Each call adds another subscription, so passing the same delegate twice makes the
		/// handler run twice per event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormActivatedHandler(object target, object handler)
		{
			((Form)target).Activated += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormDeactivateHandler(object target, object handler)
		{
			((Form)target).Deactivate += (EventHandler)handler;
		}

		/// <summary>
		/// The handler must be a FormClosingEventHandler; a plain EventHandler fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosingHandler(object target, object handler)
		{
			((Form)target).FormClosing += (FormClosingEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object target, object handler)
		{
			((Form)target).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlSizeChangedHandler(object target, object handler)
		{
			((Control)target).SizeChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlKeyUpHandler(object target, object handler)
		{
			((Control)target).KeyUp += (KeyEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		/// <summary>
		/// With true, pending layout runs at once; with false, layout is only re-enabled and waits
		/// for the next PerformLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Same body as ResumeControlLayout, so either one gives the same result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutAgain(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayoutAgain(object target)
		{
			((Control)target).PerformLayout();
		}

		private delegate void BoolSetter(bool val);
	}
}
