using System;
using System.Windows.Forms;

namespace TestPanels
{
    public partial class SelectControlDialogBox : Form
    {
        private Type[] types;

        public SelectControlDialogBox(Type[] types)
        {
            InitializeComponent();

            this.types = types;
            // Listed in the order given, so the selected index is the index in types.
            foreach (Type type in types)
            {
                listBoxTypes.Items.Add(type.FullName);
            }
        }

        // The type picked before OK was pressed; null when cancelled or nothing was picked.
        public Type GetSelectedType()
        {
            if (DialogResult != DialogResult.OK || listBoxTypes.SelectedIndex < 0)
            {
                return null;
            }
            return types[listBoxTypes.SelectedIndex];
        }
    }
}
