/*
 * Lets the user pick BuildManagerConsole's options from drop-down lists, a key field and two check
 * boxes, then runs BuildManagerConsole.exe from this assembly's folder with those choices as seven
 * quoted arguments and its standard output redirected. The constructor fills the framework,
 * platform and assembly-type lists. Changing the platform refills the product list through
 * ListProducts. Build disables the options panel and hands the process and OnOutput to an
 * OutputReader; OnOutput adds each text to the output box and enables the panel again when a text
 * equals the UI's exit cookie. With no install path known, the Build button starts disabled.
 */
namespace BuildManagerWindows
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The build manager's window: it collects BuildManagerConsole's arguments, starts the console
    /// that sits beside it and shows its output line by line until the exit cookie arrives.
    /// </summary>
    public class BuildManagerForm : Form
    {
        /// <summary>
        /// Supplies the caption, version, description, framework tags, status texts, install path
        /// and the exit cookie that OnOutput compares against.
        /// </summary>
        private readonly UIInfo ui = new UIInfo();

        /// <summary>
        /// Its products give each entry's platform and product name; the platform list and
        /// ListProducts both read them.
        /// </summary>
        private readonly BuildManagerConsole.ProductList productList = new BuildManagerConsole.ProductList();

        /// <summary>
        /// The columns hold the label, the control and, on the key's row only, the browse button.
        /// AddRow advances RowCount, so rows appear in the order they are added.
        /// </summary>
        private readonly TableLayoutPanel options = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Top, AutoSize = true };

        private readonly ComboBox framework = new ComboBox { Name = "framework", DropDownStyle = ComboBoxStyle.DropDownList };

        private readonly ComboBox platform = new ComboBox { Name = "platform", DropDownStyle = ComboBoxStyle.DropDownList };

        private readonly ComboBox product = new ComboBox { Name = "product", DropDownStyle = ComboBoxStyle.DropDownList };

        private readonly ComboBox assemblyType = new ComboBox { Name = "assemblyType", DropDownStyle = ComboBoxStyle.DropDownList };

        private readonly TextBox key = new TextBox { Name = "key", Width = 300 };

        private readonly CheckBox prebuilt = new CheckBox { Name = "prebuilt", Text = "Prebuilt (copy the precompiled dependencies)", AutoSize = true };

        private readonly CheckBox silverlight5 = new CheckBox { Name = "silverlight5", Text = "Silverlight 5", AutoSize = true };

        private readonly Button build = new Button { Name = "build", Text = "Build" };

        private readonly TextBox output = new TextBox { Name = "output", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public BuildManagerForm()
        {
            this.Text = this.ui.Caption + this.ui.ESCurrentVersion;
            this.Size = new System.Drawing.Size(700, 600);
            // Empty tags are dropped, and each remaining tag gets a dot between every character,
            // so a tag of "451" becomes "4.5.1". The order given here is kept, so index 0 selects
            // the first non-empty tag.
            this.framework.Items.AddRange(new[] { this.ui.Frameworkversion46, this.ui.Frameworkversion451, this.ui.Frameworkversion45, this.ui.Frameworkversion40, this.ui.Frameworkversion35, this.ui.Frameworkversion20 }
                .Where(tag => tag.Length > 0).Select(tag => (object)string.Join(".", tag.ToCharArray())).ToArray());
            this.platform.Items.Add("All");
            // "All" comes first, followed by each platform once, in the order it first appears in
            // the product list.
            this.platform.Items.AddRange(this.productList.products.Select(info => info.Platform).Distinct().ToArray<object>());
            this.platform.SelectedIndexChanged += (sender, e) => this.ListProducts();
            this.assemblyType.Items.AddRange(new object[] { "Debug", "Release" });
            var browse = new Button { Text = "..." };
            browse.Click += (sender, e) =>
            {
                var dialog = new OpenFileDialog { Filter = "Strong name key (*.snk)|*.snk" };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.key.Text = dialog.FileName;
                }
            };
            this.build.Click += (sender, e) => this.Build();

            var description = new Label { Text = this.ui.Description, AutoSize = true };
            // The post-increment places the description in the current row and then advances
            // RowCount, so AddRow continues on the next row.
            this.options.Controls.Add(description, 0, this.options.RowCount++);
            this.options.SetColumnSpan(description, 3);
            this.AddRow("Framework", this.framework);
            this.AddRow("Platform", this.platform);
            this.AddRow("Product", this.product);
            this.AddRow("Assembly type", this.assemblyType);
            this.AddRow("Strong name key", this.key);
            // The browse button goes in column 2 of the row AddRow has just made, so this needs
            // RowCount - 1 and must directly follow the key's row.
            this.options.Controls.Add(browse, 2, this.options.RowCount - 1);
            this.AddRow(string.Empty, this.prebuilt);
            this.AddRow(string.Empty, this.silverlight5);
            this.AddRow(string.Empty, this.build);
            // The output box is added before the options panel, so the panel docks to the top
            // first and the box fills only what is left.
            this.Controls.Add(this.output);
            this.Controls.Add(this.options);

            // Product is not in this loop because ListProducts selects its item. An empty list
            // gets index -1.
            foreach (ComboBox choice in new[] { this.framework, this.platform, this.assemblyType })
            {
                choice.SelectedIndex = choice.Items.Count > 0 ? 0 : -1;
            }

            this.ActiveControl = this.build;
            this.output.Text = this.ui.StatusMessageWaiting;
            // With no install path, the waiting status is replaced and Build is disabled; the
            // other controls stay usable.
            if (string.IsNullOrEmpty(this.ui.ESStudioPath))
            {
                this.output.Text = this.ui.InvalidInstallPath;
                this.build.Enabled = false;
            }
        }

        private void AddRow(string label, Control control)
        {
            this.options.Controls.Add(new Label { Text = label, AutoSize = true }, 0, this.options.RowCount);
            // The control goes in column 1 of the same row as its label, and only then is the row
            // counter advanced.
            this.options.Controls.Add(control, 1, this.options.RowCount++);
        }

        /// <summary>
        /// Lists "All" and the products of the chosen platform (of every platform for "All"), each
        /// by its name without the platform, as the console takes it.
        /// </summary>
        private void ListProducts()
        {
            this.product.Items.Clear();
            this.product.Items.Add("All");
            // A product name ending in "." plus its platform loses that suffix, so "Grid.WPF" on
            // platform "WPF" becomes "Grid". Distinct then lists a product once under "All" even
            // when several platforms have it.
            this.product.Items.AddRange(this.productList.products.Where(info => this.platform.Text == "All" || info.Platform == this.platform.Text)
                .Select(info => info.ProductName.EndsWith("." + info.Platform) ? info.ProductName.Substring(0, info.ProductName.Length - info.Platform.Length - 1) : info.ProductName)
                .Distinct().ToArray<object>());
            this.product.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts BuildManagerConsole with the seven arguments chosen and hands its output to an
        /// OutputReader; the controls stay disabled until the exit cookie arrives.
        /// </summary>
        private void Build()
        {
            // An empty key field is passed as "False". The check boxes become "true" or "false"
            // because bool.ToString gives "True" or "False" before lowering.
            string[] arguments =
            {
                "/FrameworkVersion:" + this.framework.Text, "/ProductName:" + this.product.Text, "/PlatformName:" + this.platform.Text, "/AssemblyType:" + this.assemblyType.Text,
                "/StrongKeyName:" + (this.key.Text.Length > 0 ? this.key.Text : "False"), this.prebuilt.Checked.ToString().ToLower(), this.silverlight5.Checked.ToString().ToLower(),
            };
            // Each argument is wrapped in double quotes and joined with spaces, so a key path with
            // spaces stays one argument. UseShellExecute must be false for RedirectStandardOutput
            // to work.
            var start = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "BuildManagerConsole.exe"), string.Join(" ", arguments.Select(argument => "\"" + argument + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            // The Build button sits inside the options panel, so no second build can start until
            // OnOutput enables the panel again.
            this.options.Enabled = false;
            new OutputReader(this).Read(Process.Start(start), this.OnOutput);
        }

        private void OnOutput(string text)
        {
            // The cookie is checked before anything is appended, so it never shows in the output.
            // If it never arrives, the options stay disabled. A null text is ignored.
            if (text == this.ui.ExitCookie)
            {
                this.options.Enabled = true;
            }
            else if (text != null)
            {
                this.output.AppendText(text + Environment.NewLine);
            }
        }
    }
}
