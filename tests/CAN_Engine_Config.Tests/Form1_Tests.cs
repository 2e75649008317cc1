/*
 * Runs the real main form in-process and drives it through reflection. A base class shows the
 * form, reads its private fields and invokes its private handlers by name, while a 50 ms Windows
 * Forms timer answers any modal dialog those handlers open. File dialogs take paths that a test
 * queued beforehand, in order. Message boxes are dismissed and their text is kept in Messages for
 * later asserts. A test must queue paths before calling the handler that opens the dialog, because
 * that handler waits inside the modal loop until the timer answers it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono runs one form at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CAN_Engine_Config.Tests
{
    /// <summary>
    /// Form1 created and shown as the program does it (its Load event fills the catalogue), then
    /// driven through its own controls and handlers.
    /// </summary>
    public abstract class Form1_Test_Base : IDisposable
    {
        /// <summary>
        /// Built once per test, since xUnit creates a new class instance for each test, so every
        /// test starts from a freshly loaded form and catalogue.
        /// </summary>
        protected readonly Form1 Form = new Form1();
        protected readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Consumed first-in first-out by Answer_Dialogs, one path per file dialog it finds open.
        /// </summary>
        private readonly Queue<string> Paths = new Queue<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside a modal dialog's nested
        /// message loop, which is what lets it answer dialogs while a handler is blocked.
        /// </summary>
        private readonly Timer Dialog_Timer = new Timer { Interval = 50 };

        protected Form1_Test_Base()
        {
            Dialog_Timer.Tick += Answer_Dialogs;
            // Started before Show, so a dialog raised while the form loads is answered as well.
            Dialog_Timer.Start();
            Form.Show();
        }

        public virtual void Dispose()
        {
            // The timer goes first so no tick can reach into the form after it is disposed.
            Dialog_Timer.Dispose();
            Form.Dispose();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the field holds another type, which shows up as
        /// a failed test rather than a wrong value.
        /// </summary>
        protected T Field<T>(string Name)
        {
            return (T)Private(Form, Name);
        }

        protected object Call(string Name, params object[] Arguments)
        {
            // Looked up by name only: an overloaded name throws AmbiguousMatchException, a missing
            // one gives null and a NullReferenceException, and exceptions from the handler arrive
            // wrapped in TargetInvocationException.
            return typeof(Form1).GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, Arguments);
        }

        private static object Private(object Owner, string Name)
        {
            Type Owner_Type = Owner.GetType();
            // Reflection does not return private fields declared on base classes, so the search
            // climbs BaseType until the name is found; a name found nowhere ends with BaseType
            // null and a NullReferenceException.
            while (Owner_Type.GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                Owner_Type = Owner_Type.BaseType;
            return Owner_Type.GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
        }

        /// <summary>
        /// The paths that the next file dialogs get, in order.
        /// </summary>
        protected void Answer_File_Dialogs(params string[] Next_Paths)
        {
            foreach (string Path in Next_Paths)
                Paths.Enqueue(Path);
        }

        // A file dialog gets the next path; a message box is closed with its last button (OK, No
        // or Cancel) and its text is kept in Messages.
        private void Answer_Dialogs(object Sender, EventArgs Args)
        {
            // Each dialog's internal "form" field is read so it can be matched by reference
            // against the open modal forms.
            var Dialogs = new[] { Field<FileDialog>("Open_File_Dlg"), Field<FileDialog>("Save_File_Dlg") };
            // Copied with ToList because clicking a dialog button closes its form and changes
            // Application.OpenForms during the loop.
            foreach (Form Open in Application.OpenForms.Cast<Form>().Where(Open => Open.Visible && Open.Modal).ToList())
            {
                FileDialog Dialog = Dialogs.FirstOrDefault(Each => Private(Each, "form") == Open);
                // A file dialog with no queued path is neither answered nor treated as a message
                // box, so it stays open until a path is queued.
                if (Dialog != null && Paths.Count > 0)
                {
                    ((ComboBox)Private(Dialog, "fileNameComboBox")).Text = Paths.Dequeue();
                    ((Button)Private(Dialog, "openSaveButton")).PerformClick();
                }
                else if (Open.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Private(Open, "msgbox_text"));
                    ((Button[])Private(Open, "buttons")).Last(Each => Each != null).PerformClick();
                }
            }
        }
    }

    public class Form1_Tests : Form1_Test_Base
    {
        /// <summary>
        /// Mixes arithmetic, comparison and logical operators with two $ functions inside nested
        /// parentheses.
        /// </summary>
        private const string Sample_Equation = "(((((0 + 1 + 2) - (3 / 4)) * ((5 > 6) < (7 >= 8))) <= ((9 = 10) != (11 -- 12))) or (13 and $TimeOf(14 + $Count(15))))";
        /// <summary>
        /// Expected compile output of Sample_Equation as hex, two characters per byte.
        /// </summary>
        private const string Sample_Binary = "0C020A020302020201030F000F010F0204020F030F04090207020F050F0608020F070F08060205020F090F0A0B020F0B0F0C0D020F0D1601020F0E170F0F";

        [Fact]
        public void Rules_Editor_Compiles_The_Sample_Equation_And_Decodes_It_Back()
        {
            Call("Prepare_Rules", Sample_Equation);
            Assert.Equal(Sample_Binary, Field<RichTextBox>("Rule_Resut_TextBox").Text);

            // Splits the hex text into two-character pairs, each parsed base 16, so "0A" becomes
            // byte 10.
            List<byte> Binary = Enumerable.Range(0, Sample_Binary.Length / 2).Select(i => Convert.ToByte(Sample_Binary.Substring(i * 2, 2), 16)).ToList();
            var Decoded = (CAN_Engine_Processor.CAN_Engine_Base_Object)Call("Get_Object_From_Binary_Data", Binary);
            // The round trip must reproduce the equation exactly, spacing and parentheses
            // included.
            Assert.Equal(Sample_Equation, Decoded.Get_Display_Text());
        }

        [Fact]
        public void Choosing_A_Category_And_Car_Lists_That_Cars_Parameters()
        {
            // Setting SelectedIndex fires the form's selection handlers, so the category is chosen
            // first and its cars are listed before a car is picked.
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 1;
            Field<ComboBox>("CarsTypesComboBox").SelectedIndex = 0;

            // Only visible rows count; hidden rows in the grid are left out of the name list.
            var Names = Field<DataGridView>("Parameters_Grid").Rows.Cast<DataGridViewRow>().Where(Row => Row.Visible).Select(Row => (string)Row.Cells[0].Value).ToList();
            Assert.Equal("Truck", Field<ComboBox>("CarsTypesComboBox").Text);
            Assert.Equal(new[] { "Wheel Based Speed", "Tachograph Speed", "Total Fuel Used", "Engine Revolutions" }, Names.Take(4));
            Assert.Equal(8, Names.Count);

            // A category without cars.
            Field<List<GLOBALS.Category_Details_Object>>("Constants_Categories_List").Add(new GLOBALS.Category_Details_Object(3, "Buses"));
            // Both the category list and the combo are extended so that index 2 matches a category
            // that has no cars.
            Field<ComboBox>("CarsCategoryComboBox").Items.Add("Buses");
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 2;
            Assert.Empty(Field<ComboBox>("CarsTypesComboBox").Items);

            // Set All Intervals with pasted text that is not a number, then with a number.
            Field<TextBox>("textBox2").Text = "abc";
            // A carriage return stands for Enter. Across both presses exactly one message box is
            // expected, as the assert below shows.
            Call("textBox2_KeyPress", null, new KeyPressEventArgs('\r'));
            // Switches back to a category with cars so the grid has a first row to receive the new
            // interval.
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 0;
            Field<TextBox>("textBox2").Text = "300";
            Call("textBox2_KeyPress", null, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "The maximum allowed value is 65000." }, Messages);
            Assert.Equal("300", Field<DataGridView>("Parameters_Grid").Rows[0].Cells[2].Value);
        }
    }
}
