/*
 * Subclass of the base UEart that plugs the Hang types into its factory points. It puts a UStud
 * and a UCrit into their slots before the base setup runs and picks a VLand subclass from the tat
 * settings. It also exposes the base members through re-typed properties, and when clearing it
 * also empties the second HWP control.
 */
using System;
using Scri;
using System.Windows.Forms;
using System.Text.RegularExpressions;  // Regex
using AxHWPCONTROLLib;
using WELTERIX;

namespace WELTERIX.Hang
{
    public class UEart : WELTERIX.UEart
    {
        [STAThread]
        public override void Init_eart()
        {
            base.Init_eart();
            tat.form1.uNewHangu();
        }

        public override void NewStud()
        {
            // The slot is filled before calling base, so the base method runs with the UStud
            // already assigned; NewCrit follows the same order.
            kStud = new UStud();
            base.NewStud();
        }

        public override void NewCrit()
        {
            kCrit = new UCrit();
            base.NewCrit();
        }

        /// <summary>
        /// These new properties cast the base values, so a getter throws InvalidCastException if
        /// the base holds an object of another type.
        /// </summary>
        public new VLand kLanu
        {
            get { return (VLand)base.kLanu; }
            set { base.kLanu = value as VLand; }
        }

        public new VLand kLanc
        {
            get { return (VLand)base.kLanc; }
            set { base.kLanc = value; }
        }

        public new UStud kStud
        {
            get { return (UStud)base.kStud; }
            set { base.kStud = value; }
        }

        public new UCrit kCrit
        {
            get { return (UCrit)base.kCrit; }
            set { base.kCrit = value; }
        }

        /// <summary>
        /// Checks in a fixed order: diat, then itq, then kbLeaders, then the two munser modes. So
        /// kbLeaders takes precedence over munser and munserPu, and any other case gives a plain
        /// VLand.
        /// </summary>
        public override WELTERIX.VLand NewLand(bool _bCrit)
        {
            if(tat.xSupervise == xeSupervise.diat)
            {
                return new Hang.diat.VLand();
            }

            if (tat.xSupervise == xeSupervise.itq)
            {
                return new Hang.itq.VLand();
            }

            if (tat.kbLeaders)
            {
                return new VLandLeader();
            }

            if (tat.xSupervise == xeSupervise.munser)
            {
                return new Hang.muns.VLand();
            }

            if (tat.xSupervise == xeSupervise.munserPu)
            {
                return new Hang.munsPu.VLand();
            }

            return new VLand();
        }

        public override void NulLanu()
        {
            base.NulLanu();
            // The base reset runs first, and any exception from clearing axHwpCtrl2 afterwards is
            // ignored.
            try
            {
                AxHwpCtrl axHwpU = tat.form1.axHwpCtrl2;
                axHwpU.Clear();
            }
            catch
            {
            }
        }
    }
}
