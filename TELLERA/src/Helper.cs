/*
 * Static helpers read display text from appSettings and switch a form's wait cursor, and a
 * comparer sorts ListView items by one column's text in descending order.
 */
using System;
using System.Collections;
using System.Configuration;          
using System.Net.Sockets;
using System.Windows.Forms;

namespace TELLERA
{
	public sealed class Helper
	{
        public static string GetTitleMessage(int counter)
        {
            string message = string.Empty;
            try
            {
                // A missing key makes Format receive null and throw; the empty catch turns that,
                // or a malformed pattern, into an empty string.
                message = string.Format( ConfigurationSettings.AppSettings["FrmTELLERA.Message.msgLableTitle"], counter);
            } catch { }

            return message;
        }

        public static string GetValueByKey(string key)
        {
            string message = string.Empty;
            try
            {
                // A missing key yields null, not the empty default, because the indexer does not
                // throw.
                message = ConfigurationSettings.AppSettings[key];
            }
            catch { }

            return message;
        }

        public static string GetTextByControl(System.Windows.Forms.Control ctl)
        {
            string message = string.Empty;
            try
            {
                // A control without a Tag throws here and gets an empty string instead.
                message = ConfigurationSettings.AppSettings[ctl.Tag.ToString()];
            }
            catch { }

            return message;
        }

        public static void LockControls(System.Windows.Forms.Form theForm, bool lockValue)
        {
            if (lockValue)
            {
                theForm.Cursor = Cursors.WaitCursor;
                // DoEvents lets the cursor change paint before the caller's long work blocks the
                // UI thread.
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                theForm.Cursor = Cursors.Arrow;
                System.Windows.Forms.Application.DoEvents();
            }

        }
    }

    internal class ListViewItemComparer : IComparer
    {
        private int col;
        public ListViewItemComparer()
        {
            col = 0;
        }
        public ListViewItemComparer(int column)
        {
            col = column;
        }
        public int Compare(object x, object y)
        {
            // y is compared to x, so the sort is descending: for x "apple" and y "pear" the result
            // is positive, which puts "pear" first.
            return String.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
        }
    }
}
