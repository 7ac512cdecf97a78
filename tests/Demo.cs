using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

using ToolBoxDemo;
using ToolBoxLib;
using Xunit;

// Forms are made on the test thread, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolBoxDemo.Tests
{
	/// <summary>
	/// Starts Form1 as Main does and reaches its private parts, as the form's own events would.
	/// </summary>
	internal class Demo
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Form1 shown, so that Form1_Load has filled the palette.
		/// </summary>
		public static Form1 Start()
		{
			Form1 form = new Form1();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static object Get(object target, string field)
		{
			return target.GetType().GetField(field, Any).GetValue(target);
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, Any).Invoke(target, args);
		}

		public static ToolBox Box(Form1 form)
		{
			return (ToolBox)Get(form, "tb");
		}

		public static string Text(Form1 form, string label)
		{
			return ((Control)Get(form, label)).Text;
		}

		public static ToolBoxTab Tab(ToolBox box, int index)
		{
			return (ToolBoxTab)((ArrayList)Get(box, "tabs"))[index];
		}

		/// <summary>
		/// A left click at a point of the palette.
		/// </summary>
		public static void Click(ToolBox box, int x, int y)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			Call(box, "OnMouseDown", e);
			Call(box, "OnMouseUp", e);
		}

		/// <summary>
		/// Runs the form's messages and timers for Ms milliseconds.
		/// </summary>
		public static void Wait(int ms)
		{
			int end = Environment.TickCount + ms;
			while(Environment.TickCount < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}
	}
}
