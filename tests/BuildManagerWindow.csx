// Plays the user of the build manager's window for a C# script run (csharp): it opens the window,
// prints its title and choices, builds Grid of the Windows platform for framework 4.0 in Release
// and prints the output box and whether the controls are enabled again.
using System.Windows.Forms;
var form = new BuildManagerWindows.BuildManagerForm();
form.Show();
Func<string, Control> find = name => form.Controls.Find(name, true)[0];
Func<string, string> choices = name => string.Join(", ", ((ComboBox)find(name)).Items.Cast<object>());
print(form.Text + "\nFrameworks: " + choices("framework") + "\nPlatforms: " + choices("platform"));
if (find("build").Enabled)
{
    ((ComboBox)find("framework")).SelectedItem = "4.0";
    ((ComboBox)find("platform")).SelectedItem = "Windows";
    print("Products: " + choices("product"));
    ((ComboBox)find("product")).SelectedItem = "Grid";
    ((ComboBox)find("assemblyType")).SelectedItem = "Release";
    ((Button)find("build")).PerformClick();
    var until = DateTime.Now.AddMinutes(2);
    while (!find("build").Enabled && DateTime.Now < until)
    {
        Application.DoEvents();
        System.Threading.Thread.Sleep(10);
    }
}
print(find("output").Text + "\nControls enabled: " + find("build").Enabled);
