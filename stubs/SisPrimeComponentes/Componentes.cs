// Stand-in for the SisPrimeComponentes and SelbeMexComponentes control libraries, which cannot be
// had: text and combo boxes with the members the forms use, built on the Windows Forms controls.
// The two libraries hold the same classes; SelbeMexComponentes compiles this file with SELBEMEX,
// where the decimal places are a short.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
#if SELBEMEX
using CasasDecimais = System.Int16;

namespace SelbeMexComponentes
#else
using CasasDecimais = System.Int32;

namespace SisPrimeComponentes
#endif
{
    public class SisTextBox : TextBox
    {
        private Color _corOriginal;

        /// <summary>When true the box turns light yellow while it has the focus.</summary>
        public bool TrocaBackColorRecebendoFoco { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            _corOriginal = BackColor;
            if (TrocaBackColorRecebendoFoco) BackColor = Color.LightYellow;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (TrocaBackColorRecebendoFoco) BackColor = _corOriginal;
            base.OnLeave(e);
        }
    }

    /// <summary>A number with a fixed count of decimals, shown in the current culture; zero
    /// shows as an empty box, which its callers check for.</summary>
    public class SisTextBoxDecimal : SisTextBox
    {
        private CasasDecimais _casasDecimais = 2;

        public SisTextBoxDecimal()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public CasasDecimais CasasDecimais
        {
            get { return _casasDecimais; }
            set { _casasDecimais = value; Value = Value; }
        }

        public decimal Value
        {
            get
            {
                decimal valor;
                return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out valor) ? valor : 0m;
            }
            set { Text = value == 0m ? "" : value.ToString("N" + _casasDecimais, CultureInfo.CurrentCulture); }
        }

        protected override void OnLeave(EventArgs e)
        {
            Value = Value;
            base.OnLeave(e);
        }
    }

    /// <summary>A whole number.</summary>
    public class SisTextBoxNumeric : SisTextBox
    {
        public SisTextBoxNumeric()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public int Value
        {
            get
            {
                int valor;
                return int.TryParse(Text, out valor) ? valor : 0;
            }
            set { Text = value.ToString(); }
        }
    }

    public class SisComboBox : ComboBox
    {
        private Color _corOriginal;

        /// <summary>When true the box turns light yellow while it has the focus.</summary>
        public bool TrocaBackColorRecebendoFoco { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            _corOriginal = BackColor;
            if (TrocaBackColorRecebendoFoco) BackColor = Color.LightYellow;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (TrocaBackColorRecebendoFoco) BackColor = _corOriginal;
            base.OnLeave(e);
        }
    }
}
