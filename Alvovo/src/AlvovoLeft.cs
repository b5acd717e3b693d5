/*
 * A borderless, semi-transparent form sits at a fixed offset from its owner and hosts an
 * AlvovoLeftChild form, which it creates on load, keeps at its own location, and hides or shows
 * along with itself. The mode and command list are copied to the child on load, on becoming
 * visible and in ChangeBack, so the child sees changes only at those points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HIDClass.Entity;

namespace Alvovo
{
    public partial class AlvovoLeft : Form
    {
        public AlvovoLeft()
        {
            InitializeComponent();
        }

        AlvovoLeftChild childLeftForm;

        private int _mode;
        private List<CmdWholeEntity> _liCmdWholeEntity;

        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public List<CmdWholeEntity> liCmdWholeEntity
        {
            get { return _liCmdWholeEntity; }
            set { _liCmdWholeEntity = value; }
        }

        private void AlvovoLeft_Load(object sender, EventArgs e)
        {
            // Owner must already be set, since the position is the owner's top-left corner plus
            // 120 and 185 pixels.
            this.Location = new System.Drawing.Point(Owner.Location.X + 120, Owner.Location.Y + 185);
            this.Opacity = 0.9;
            childLeftForm = new AlvovoLeftChild();
            childLeftForm.mode = this.mode;
            childLeftForm.liCmdWholeEntity = this.liCmdWholeEntity;

            childLeftForm.Owner = this;
            childLeftForm.Dock = DockStyle.Fill;
            childLeftForm.Show();
            childLeftForm.BringToFront();
        }

        private void AlvovoLeft_LocationChanged(object sender, EventArgs e)
        {
            if (childLeftForm != null)
            {
                childLeftForm.Location = this.Location;
            }
        }

        private void AlvovoLeft_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                childLeftForm.Hide();
            else
            {
                // Recopying here lets values changed while hidden take effect on the next show.
                childLeftForm.mode = this.mode;
                childLeftForm.liCmdWholeEntity = liCmdWholeEntity;
                childLeftForm.Show();
            }

        }

        public void ChangeBack()
        {
            if (childLeftForm != null)
            {
                childLeftForm.mode = this.mode;
                childLeftForm.liCmdWholeEntity = liCmdWholeEntity;
                // Copying first means the redrawn background reflects the current mode.
                childLeftForm.ChangeBackImage();
            }
        }

        private void AlvovoLeft_MouseEnter(object sender, EventArgs e)
        {
            // The cast throws unless the owner is an LannerioStart.
            LannerioStart lannerioStart = (LannerioStart)this.Owner;
            lannerioStart.SetStatus();
        }

        /// <summary>
        /// flag = 1 不可以点击,2
        /// </summary>
        /// <param name="flag"></param>
        public void SetEnable(int flag)
        {
            // Before Load creates the child, the call does nothing.
            if (childLeftForm != null)
            {
                foreach (Control c in childLeftForm.Controls)
                {
                    // A flag of 1 disables each top-level control of the child, 2 enables them,
                    // and any other value changes nothing.
                    if (flag == 1)
                    {
                        c.Enabled = false;
                    }
                    if (flag == 2)
                    {
                        c.Enabled = true;
                    }
                }
            }
        }
    }
}
