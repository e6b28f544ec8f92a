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
        /// Fills every key drop-down. It must run before the saved settings are loaded, because the
        /// loader only moves the selection within these lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aqK0c0P2qS()
        {
            this.ND8IWmySFr.Items.Add(new ListItem("", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15902)));
            this.ND8IWmySFr.Items.Add(new ListItem(Keys.Space.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30296)));
            this.ND8IWmySFr.Items.Add(new ListItem(Keys.Return.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30320)));
            this.ND8IWmySFr.Items.Add(new ListItem(Keys.Prior.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30344)));
            this.ND8IWmySFr.Items.Add(new ListItem(Keys.Next.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30370)));
            this.ND8IWmySFr.Items.Add(new ListItem(Keys.Up.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30400)));
            this.ND8IWmySFr.Items.Add(new ListItem(Keys.Down.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30416)));

            // The second box gets the same ListItem objects as the first, not copies. The
            // reference comparison further down depends on this.
            foreach (object item in this.ND8IWmySFr.Items)
            {
                this.efKIwlT1Qu.Items.Add((ListItem)item);
            }

            // Index 1 is the Space entry, the second item added above. It is the default when
            // nothing is loaded from the settings.
            this.ND8IWmySFr.SelectedIndex = 1;
            this.efKIwlT1Qu.SelectedIndex = 1;

            // The first entry is the blank choice, followed by 12 numbered entries and the 26
            // letters, 39 entries in all.
            var list = new List<ListItem>();
            list.Add(new ListItem("", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15902)));
            for (int j = 1; j <= 12; j++)
            {
                // The numbers 1 to 12 are appended to one shared prefix. Each entry's text and
                // value are the same string.
                list.Add(new ListItem(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15872) + j.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15872) + j.ToString()));
            }
            for (int num = 0; num < 26; num++)
            {
                // 65 is the character code of 'A', so num 0 to 25 gives 'A' to 'Z'. For example,
                // num 2 gives 67, which is 'C'.
                char ch = Convert.ToChar(num + 65);
                list.Add(new ListItem(ch.ToString(), ch.ToString()));
            }

            // All nine boxes share these item instances, so they offer the same choices in the
            // same order.
            foreach (ListItem item in list)
            {
                this.HbkInQaxdH.Items.Add(item);
                this.klfIJ5uPDa.Items.Add(item);
                this.AjYITUqUWY.Items.Add(item);
                this.OtSIffaECt.Items.Add(item);
                this.xkujeJsOWH.Items.Add(item);
                this.VNJIbDuVky.Items.Add(item);
                this.YntjpDiOG4.Items.Add(item);
                this.fixjSVuq1P.Items.Add(item);
                this.z5YjzUynlV.Items.Add(item);
            }

            this.eDsjrcouYx.Items.Add(new ListItem("", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15902)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Home.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30432)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.End.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30446)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Prior.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30344)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Next.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30370)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Left.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30458)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Right.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30474)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Up.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30400)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Down.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30416)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.X.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1088)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.Y.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1094)));
            this.eDsjrcouYx.Items.Add(new ListItem(Keys.P.ToString(), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30490)));

            // The other boxes start on their blank entry, so the save finds a selection in every
            // box even when the settings hold no keys yet.
            foreach (ComboBox box in new ComboBox[] { this.HbkInQaxdH, this.klfIJ5uPDa, this.AjYITUqUWY, this.OtSIffaECt, this.xkujeJsOWH, this.VNJIbDuVky, this.YntjpDiOG4, this.fixjSVuq1P, this.z5YjzUynlV, this.eDsjrcouYx })
            {
                box.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObS0rfkQoo()
        {
            // Any failure while reading shows a message and leaves the defaults set by the fill
            // method in place.
            try
            {
                // If there is no document, no root or no settings node, the method returns without
                // changing the current selections.
                if (this.configDocument == null)
                {
                    return;
                }
                if (this.configDocument.DocumentElement == null)
                {
                    return;
                }
                XmlNode node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30496));
                if (node == null)
                {
                    return;
                }
                // Each box reads the value stored under its own name. These names must match the
                // ones used when saving.
                ComboBoxPro.SetSelected(this.ND8IWmySFr, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30518)), "");
                ComboBoxPro.SetSelected(this.efKIwlT1Qu, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30546)), "");
                ComboBoxPro.SetSelected(this.VNJIbDuVky, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30572)), "");
                ComboBoxPro.SetSelected(this.HbkInQaxdH, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30592)), "");
                ComboBoxPro.SetSelected(this.klfIJ5uPDa, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30608)), "");
                ComboBoxPro.SetSelected(this.AjYITUqUWY, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30624)), "");
                ComboBoxPro.SetSelected(this.OtSIffaECt, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30638)), "");
                ComboBoxPro.SetSelected(this.xkujeJsOWH, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30654)), "");
                ComboBoxPro.SetSelected(this.YntjpDiOG4, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30678)), "");
                ComboBoxPro.SetSelected(this.eDsjrcouYx, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30696)), "");
                ComboBoxPro.SetSelected(this.fixjSVuq1P, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30714)), "");
                ComboBoxPro.SetSelected(this.z5YjzUynlV, this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30742)), "");
            }
            catch (Exception exception)
            {
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30768) + exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ghS0KGjL35()
        {
            // Every box must have a selection at this point. A null SelectedItem would throw here,
            // outside the try block.
            List<string> source = new List<string>();
            source.Add(((ListItem)this.ND8IWmySFr.SelectedItem).Value);
            source.Add(((ListItem)this.VNJIbDuVky.SelectedItem).Value);
            source.Add(((ListItem)this.HbkInQaxdH.SelectedItem).Value);
            source.Add(((ListItem)this.klfIJ5uPDa.SelectedItem).Value);
            source.Add(((ListItem)this.AjYITUqUWY.SelectedItem).Value);
            source.Add(((ListItem)this.OtSIffaECt.SelectedItem).Value);
            source.Add(((ListItem)this.xkujeJsOWH.SelectedItem).Value);
            source.Add(((ListItem)this.eDsjrcouYx.SelectedItem).Value);
            source.Add(((ListItem)this.YntjpDiOG4.SelectedItem).Value);
            source.Add(((ListItem)this.fixjSVuq1P.SelectedItem).Value);
            source.Add(((ListItem)this.z5YjzUynlV.SelectedItem).Value);

            // Only the values that pass this filter are checked for clashes.
            source = source.FindAll(s => s != "");
            foreach (string text in source)
            {
                if (!this.ValidateUniqueKeys(source))
                {
                    return false;
                }
            }

            // Both main-key boxes hold the same item objects, so equal choices mean the same
            // reference. When they differ, the second main key takes the first slot and is checked
            // against the other keys too.
            if (this.ND8IWmySFr.SelectedItem != this.efKIwlT1Qu.SelectedItem)
            {
                source[0] = ((ListItem)this.efKIwlT1Qu.SelectedItem).Value;
                if (!this.ValidateUniqueKeys(source))
                {
                    return false;
                }
            }

            bool flag;
            try
            {
                // If the node is not found, one is created below so the values always have a place
                // to be written.
                XmlNode node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30788));
                if (node == null)
                {
                    node = XmlHelper.AddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30496));
                }
                // Each value is written under the same name that the loader reads for that box.
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30518), ((ListItem)this.ND8IWmySFr.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30546), ((ListItem)this.efKIwlT1Qu.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30572), ((ListItem)this.VNJIbDuVky.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30592), ((ListItem)this.HbkInQaxdH.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30608), ((ListItem)this.klfIJ5uPDa.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30624), ((ListItem)this.AjYITUqUWY.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30638), ((ListItem)this.OtSIffaECt.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30654), ((ListItem)this.xkujeJsOWH.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30678), ((ListItem)this.YntjpDiOG4.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30696), ((ListItem)this.eDsjrcouYx.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30714), ((ListItem)this.fixjSVuq1P.SelectedItem).Value);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30742), ((ListItem)this.z5YjzUynlV.SelectedItem).Value);
                // Returns true only when every value was written. Any exception shows a message
                // and returns false.
                flag = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30814) + exception.Message);
                flag = false;
            }
            return flag;
        }
    }
}
