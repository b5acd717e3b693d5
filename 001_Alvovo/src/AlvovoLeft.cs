/*
 * Places a borderless, 90% opaque form at a fixed offset from its owner and hosts an
 * AlvovoLeftChild form that holds the visible controls. The parent copies its mode and command
 * list into the child when it loads, each time it is shown again, and when ChangeBack is called.
 * It also moves and hides the child along with itself. Mouse entry is forwarded to the owner's
 * SetStatus, and SetEnable switches the child's controls on or off.
 */
using System;
using System.Collections.Generic;
using HIDClass.Node;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Module;
using HIDClass.Entity;
using HIDClass.Config;

namespace Alvovo
{
    /// <summary>
    /// 左边的窗体
    /// </summary>
    public partial class AlvovoLeft : Form
    {
        public AlvovoLeft()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created in AlvovoLeft_Load; LocationChanged and ChangeBack skip their work while it is
        /// still null.
        /// </summary>
        AlvovoLeftChild childLeftForm;

        private int _mode;
        public int mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        private List<CmdWholeEntity> _liCmdWholeEntity;
        public List<CmdWholeEntity> liCmdWholeEntity
        {
            get { return _liCmdWholeEntity; }
            set { _liCmdWholeEntity = value; }
        }

        private void AlvovoLeft_Load(object sender, EventArgs e)
        {
            // Owner must be set before the form is shown; e.g. an owner at (100,50) puts this form
            // at (220,235).
            Location = new Point(this.Owner.Location.X + 120, this.Owner.Location.Y + 185);
            Opacity = 0.9;
            childLeftForm = new AlvovoLeftChild();
            childLeftForm.mode = this.mode;
            childLeftForm.liCmdWholeEntity = this.liCmdWholeEntity;
            // Making this form the owner keeps the child above it and tied to it.
            childLeftForm.Owner = this;
            childLeftForm.Dock = DockStyle.Fill;
            childLeftForm.Show();
            childLeftForm.BringToFront();
        }

        /// <summary>
        /// 窗体的位置发生变化，相应local窗体也动
        /// </summary>
        private void AlvovoLeft_LocationChanged(object sender, EventArgs e)
        {
            if (childLeftForm != null)
            {
                childLeftForm.Location = this.Location;
            }
        }

        /// <summary>
        /// 窗体显示发生变化，相应local窗体也一起
        /// </summary>
        private void AlvovoLeft_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                childLeftForm.Hide();
            else
            {
                // Re-copied on each reshow so changes to mode or the list made while hidden reach
                // the child.
                childLeftForm.mode = this.mode;
                childLeftForm.liCmdWholeEntity = this.liCmdWholeEntity;
                childLeftForm.Show();

            }
        }

        /// <summary>
        /// 外界给子窗体设置背景
        /// </summary>
        public void ChangeBack()
        {
            if (childLeftForm != null)
            {
                childLeftForm.mode = this.mode;
                childLeftForm.liCmdWholeEntity = this.liCmdWholeEntity;
                // Mode and list are copied first so the child's ChangeBackImage sees the current
                // values.
                childLeftForm.ChangeBackImage();
            }

        }


        private void AlvovoLeft_MouseEnter(object sender, EventArgs e)
        {
            // The owner must be an LannerioStart; any other owner throws InvalidCastException here.
            LannerioStart lannerioStart = (LannerioStart)this.Owner;
            lannerioStart.SetStatus();
        }


        public void SetEnable(int flag)
        {
            if (childLeftForm != null)
            {

                foreach (Control c in childLeftForm.Controls)
                {
                    // Flag 1 disables and 2 enables each top-level control of the child; any other
                    // value changes nothing.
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
