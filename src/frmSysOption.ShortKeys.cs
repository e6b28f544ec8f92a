/*
 * Fills the shortcut-key drop-downs of the options form, restores their selections from the loaded
 * XML settings, and writes them back after checking for clashes. LoadShortKeyLists has to run
 * before LoadShortKeys, because a selection can only be restored onto items already in a box. The
 * start and stop boxes share the same ListItem objects, as do nine of the ten numbered boxes,
 * while cboShortKey8 gets a list of its own. SaveShortKeys reads the selected ListItem values and
 * rejects clashes through ValidateUniqueKeys. Only after that check does it set one attribute per
 * box on a node of configDocument.
 */
namespace LuckyDraw
{
    using LuckyDraw.Bll;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;

    public partial class frmSysOption : Form
    {
        /// <summary>
        /// Fills the item lists and sets default selections; it only ever adds items, so calling it
        /// a second time would leave every entry in each box twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadShortKeyLists()
        {
            // Seven entries in this order: blank, Space, Return, Prior, Next, Up, Down; the order
            // decides what index 1 selects further down.
            this.cboStartDrawKey.Items.Add(new ListItem("", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15902)));
            this.cboStartDrawKey.Items.Add(new ListItem(Keys.Space.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30296)));
            this.cboStartDrawKey.Items.Add(new ListItem(Keys.Return.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30320)));
            this.cboStartDrawKey.Items.Add(new ListItem(Keys.Prior.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30344)));
            this.cboStartDrawKey.Items.Add(new ListItem(Keys.Next.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30370)));
            this.cboStartDrawKey.Items.Add(new ListItem(Keys.Up.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30400)));
            this.cboStartDrawKey.Items.Add(new ListItem(Keys.Down.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30416)));

            // The stop box receives the very same ListItem objects, not copies, which is what lets
            // SaveShortKeys compare the two selections by reference.
            foreach (object item in this.cboStartDrawKey.Items)
            {
                this.cboStopDrawKey.Items.Add((ListItem)item);
            }

            // Index 1 is the Space entry in both boxes, so start and stop default to the same
            // item.
            this.cboStartDrawKey.SelectedIndex = 1;
            this.cboStopDrawKey.SelectedIndex = 1;

            // One shared list of 39 entries: the blank entry, twelve numbered entries, then the
            // letters A to Z.
            var list = new List<ListItem>();
            list.Add(new ListItem("", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15902)));
            for (int j = 1; j <= 12; j++)
            {
                // Text and value are both the same nTyeneMQJd prefix followed by j, so j running
                // from 1 to 12 yields twelve distinct entries.
                list.Add(new ListItem(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15872) + j.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15872) + j.ToString()));
            }
            for (int num = 0; num < 26; num++)
            {
                // Character codes 65 to 90 are 'A' to 'Z', so num = 0 gives A and num = 25 gives
                // Z.
                char ch = Convert.ToChar(num + 65);
                list.Add(new ListItem(ch.ToString(), ch.ToString()));
            }

            // Nine boxes receive the same 39 instances; cboShortKey8 is left out here and filled
            // below with its own entries.
            foreach (ListItem item in list)
            {
                this.cboShortKey2.Items.Add(item);
                this.cboShortKey3.Items.Add(item);
                this.cboShortKey4.Items.Add(item);
                this.cboShortKey5.Items.Add(item);
                this.cboShortKey6.Items.Add(item);
                this.cboShortKey1.Items.Add(item);
                this.cboShortKey7.Items.Add(item);
                this.cboShortKey9.Items.Add(item);
                this.cboShortKey10.Items.Add(item);
            }

            // Twelve entries of its own: blank, Home, End, Prior, Next, Left, Right, Up, Down,
            // then X, Y and P.
            this.cboShortKey8.Items.Add(new ListItem("", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15902)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Home.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30432)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.End.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30446)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Prior.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30344)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Next.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30370)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Left.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30458)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Right.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30474)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Up.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30400)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Down.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30416)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.X.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1088)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.Y.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1094)));
            this.cboShortKey8.Items.Add(new ListItem(Keys.P.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30490)));

            // The other boxes start on their blank entry, so the save finds a selection in every
            // box even when the settings hold no keys yet.
            foreach (ComboBox box in new ComboBox[] { this.cboShortKey2, this.cboShortKey3, this.cboShortKey4, this.cboShortKey5, this.cboShortKey6, this.cboShortKey1, this.cboShortKey7, this.cboShortKey9, this.cboShortKey10, this.cboShortKey8 })
            {
                box.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Restores saved selections onto the lists LoadShortKeyLists built. If the settings
        /// document, its root or the shortcut node is missing, it returns quietly and the default
        /// selections stay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadShortKeys()
        {
            try
            {
                if (this.configDocument == null)
                {
                    return;
                }
                if (this.configDocument.DocumentElement == null)
                {
                    return;
                }
                // Each name passed to ReadNodeValue below matches the attribute name SaveShortKeys
                // sets for the same box.
                XmlNode node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30496));
                if (node == null)
                {
                    return;
                }
                // Boxes are restored one at a time; if one call throws, the boxes after it keep
                // their defaults and the catch below reports the error.
                ComboBoxPro.SetSelected(this.cboStartDrawKey, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30518)), "");
                ComboBoxPro.SetSelected(this.cboStopDrawKey, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30546)), "");
                ComboBoxPro.SetSelected(this.cboShortKey1, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30572)), "");
                ComboBoxPro.SetSelected(this.cboShortKey2, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30592)), "");
                ComboBoxPro.SetSelected(this.cboShortKey3, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30608)), "");
                ComboBoxPro.SetSelected(this.cboShortKey4, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30624)), "");
                ComboBoxPro.SetSelected(this.cboShortKey5, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30638)), "");
                ComboBoxPro.SetSelected(this.cboShortKey6, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30654)), "");
                ComboBoxPro.SetSelected(this.cboShortKey7, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30678)), "");
                ComboBoxPro.SetSelected(this.cboShortKey8, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30696)), "");
                ComboBoxPro.SetSelected(this.cboShortKey9, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30714)), "");
                ComboBoxPro.SetSelected(this.cboShortKey10, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30742)), "");
            }
            catch (Exception exception)
            {
                // The error is shown to the user and swallowed, so the form still opens with
                // whatever selections were already set.
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30768) + exception.Message);
            }
        }

        /// <summary>
        /// Returns false without touching the document when ValidateUniqueKeys rejects the chosen
        /// keys, and false after a message when writing fails. A true result means every attribute
        /// was set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveShortKeys()
        {
            // Eleven values: the start key plus boxes 1 to 10. The stop key is left out here and
            // checked separately below.
            List<string> source = new List<string>();
            source.Add(((ListItem)this.cboStartDrawKey.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey1.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey2.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey3.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey4.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey5.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey6.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey8.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey7.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey9.SelectedItem).Value);
            source.Add(((ListItem)this.cboShortKey10.SelectedItem).Value);

            // Empty values are removed so that several blank boxes do not count as a clash; when
            // every box is blank the loop below never runs and no check is made.
            source = source.FindAll(s => s != "");
            // The loop body checks the whole filtered list each time and returns false as soon as
            // ValidateUniqueKeys rejects it.
            foreach (string text in source)
            {
                if (!this.ValidateUniqueKeys(source))
                {
                    return false;
                }
            }

            // Reference comparison works because both boxes hold the same ListItem objects. When
            // they differ, the stop value replaces the first list entry, which is the start key
            // whenever that key is not blank. The list then goes through ValidateUniqueKeys again.
            if (this.cboStartDrawKey.SelectedItem != this.cboStopDrawKey.SelectedItem)
            {
                source[0] = ((ListItem)this.cboStopDrawKey.SelectedItem).Value;
                if (!this.ValidateUniqueKeys(source))
                {
                    return false;
                }
            }

            bool saved;
            try
            {
                XmlNode node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30788));
                if (node == null)
                {
                    // If the lookup finds nothing, XmlHelper.AddNode supplies a node under the
                    // same name that LoadShortKeys looks up.
                    node = XmlHelper.AddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30496));
                }
                // Every box's value is written, blank ones included, under the name ReadNodeValue
                // reads for that box in LoadShortKeys.
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30518), ((ListItem)this.cboStartDrawKey.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30546), ((ListItem)this.cboStopDrawKey.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30572), ((ListItem)this.cboShortKey1.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30592), ((ListItem)this.cboShortKey2.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30608), ((ListItem)this.cboShortKey3.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30624), ((ListItem)this.cboShortKey4.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30638), ((ListItem)this.cboShortKey5.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30654), ((ListItem)this.cboShortKey6.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30678), ((ListItem)this.cboShortKey7.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30696), ((ListItem)this.cboShortKey8.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30714), ((ListItem)this.cboShortKey9.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30742), ((ListItem)this.cboShortKey10.SelectedItem).Value);
                saved = true;
            }
            catch (Exception exception)
            {
                // On any exception the user sees the message and the method returns false;
                // attributes set before the failure stay set.
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30814) + exception.Message);
                saved = false;
            }
            return saved;
        }
    }
}
