/*
 * Restricts a WinForms text box to numeric text in two stages. On each key press, the handler
 * builds the text as it would look after the key lands and matches it against a pattern chosen by
 * NumberType; a mismatch discards the key. On validation, the text is parsed as a double or an int
 * and rewritten with Format. Then, when IntegerLength is non-zero, leading characters of the
 * integer part are dropped until it fits. Format, IntegerLength and NumberType are plain stored
 * settings that both handlers read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DORDARIO.ECR.ValdeMex
{
    /// <summary>
    /// 数値専用テキストボックスを実装する
    /// </summary>
    public class NumberTextBox : TextBox
    {
        /// <summary>
        /// The part after "0:" in a composite format string. When it is null or empty, OnValidating
        /// skips both the reformatting and the IntegerLength trim.
        /// </summary>
        private string _textFormat;
        /// <summary>
        /// Maximum length of the integer part kept by OnValidating; 0 turns the trim off.
        /// </summary>
        private int _integerLength;
        private NumberTextBoxType _numberType;

        /// <summary>
        /// コンストラクタ
        /// </summary>

        public NumberTextBox()
            : base()
        {
            IntegerLength = 0;
            // Caps typed input at 15 characters. With the integer types, a 10-digit entry such as
            // 9999999999 is already beyond int range, so when Format is set it fails validation
            // with an OverflowException.
            MaxLength = 15;
            NumberType = NumberTextBoxType.UnsignedInteger;
        }

        /// <summary>
        /// テキストボックスにフォーカスが移った時のフォーマット
        /// </summary>
        [Category("表示"), DefaultValue(""), Description("書式フォーマット")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Format
        {
            get { return _textFormat; }
            set { _textFormat = value; }
        }

        /// <summary>
        /// 整数の桁数
        /// </summary>
        [Category("表示"), DefaultValue(0), Description("格納する整数の桁数")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int IntegerLength
        {
            get { return _integerLength; }
            set { _integerLength = value; }
        }

        /// <summary>
        /// 入力を許す数字のタイプ
        /// </summary>
        [Category("表示"), DefaultValue(NumberTextBoxType.UnsignedInteger), Description("格納する数値のタイプ")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public NumberTextBoxType NumberType
        {
            get { return _numberType; }
            set { _numberType = value; }
        }

        /// <summary>
        /// KeyPressイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The candidate text puts the typed character in place of the selection, so typing '5'
            // over a selected '2' in "123" is checked as "153".
            char keychar = e.KeyChar;
            bool match = false;
            // 入力後の文字列（キャレット位置に挿入し、選択範囲は置き換える）
            string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, keychar.ToString());

            // <BackSpace>は入力可能
            if (keychar != (char)8)
            {
                // The patterns accept partial entries such as an empty string, a lone sign or a
                // lone '.', because the check runs on every keystroke. Any other character,
                // including control characters other than Backspace, fails the match.
                switch (NumberType)
                {
                    case NumberTextBoxType.SignedDecimal:
                        // 符号付少数
                        match = System.Text.RegularExpressions.Regex.IsMatch(text, @"^[+-]?[0-9]*\.?[0-9]*$");
                        break;
                    case NumberTextBoxType.SignedInteger:
                        // 符号付整数
                        match = System.Text.RegularExpressions.Regex.IsMatch(text, @"^[+-]?[0-9]*$");
                        break;
                    case NumberTextBoxType.UnsignedDecimal:
                        // 符号無少数
                        match = System.Text.RegularExpressions.Regex.IsMatch(text, @"^[0-9]*\.?[0-9]*$");
                        break;
                    case NumberTextBoxType.UnsignedInteger:
                        // 符号無整数
                        match = System.Text.RegularExpressions.Regex.IsMatch(text, @"^[0-9]*$");
                        break;
                    default:
                        // A NumberType value outside the four enum members throws here on every
                        // key press except Backspace.
                        throw new NotSupportedException();
                }
                if (!match)
                {
                    // Setting Handled stops the TextBox from inserting the character, so Text
                    // stays as it was.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Validatingイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);

            // Empty Text or an empty Format returns before both the reformatting and the
            // IntegerLength trim. So with no Format, a lone '-' typed into a signed box stays
            // unchanged.
            if (string.IsNullOrEmpty(this.Format) || string.IsNullOrEmpty(this.Text))
            {
                return;
            }

            double decimalValue;
            int integerValue;
            try
            {
                // Both the parse and String.Format use the current culture. For example, "1234.5"
                // with Format "N2" becomes "1,234.50" where ',' groups digits. For the integer
                // types, int.Parse throws OverflowException for values beyond int range, such as
                // 3000000000.
                switch (NumberType)
                {
                    case NumberTextBoxType.UnsignedDecimal:
                    case NumberTextBoxType.SignedDecimal:
                        // 少数
                        decimalValue = double.Parse(this.Text);
                        this.Text = String.Format("{0:" + Format + "}", decimalValue);
                        break;
                    case NumberTextBoxType.UnsignedInteger:
                    case NumberTextBoxType.SignedInteger:
                        // 整数
                        integerValue = int.Parse(this.Text);
                        this.Text = String.Format("{0:" + Format + "}", integerValue);
                        break;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // On a parse failure the message is shown, all text is selected for retyping, and
                // e.Cancel keeps focus in the box. The trim below still runs on the unchanged
                // text.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Focus();
                this.SelectAll();
                e.Cancel = true;
            }

            if (!String.IsNullOrEmpty(this.Text) && IntegerLength != 0)
            {
                // Any '-' or '+' found is treated as the first character. It is stripped before
                // measuring and put back in front afterwards, with '-' checked first.
                int minusPos = this.Text.IndexOf('-');
                int plusPos = this.Text.IndexOf('+');
                string textstr = this.Text;
                if ((minusPos >= 0) || (plusPos >= 0))
                {
                    textstr = textstr.Substring(1);
                }
                int dotPos = textstr.IndexOf('.');              // " 小数点の位置
                if (dotPos < 0)
                {                                               // " 小数点が無い頃
                    // Without a decimal point, leading characters are dropped so the rightmost
                    // IntegerLength remain: "123456" with IntegerLength 4 gives "3456". Group
                    // separators produced by Format count as characters, so "12,345" with
                    // IntegerLength 3 gives "345".
                    if (textstr.Length > IntegerLength)
                    {
                        string trimedStr = textstr;
                        int strLen = trimedStr.Length;
                        if ((strLen - IntegerLength) > 0)
                        {
                            string sourceStr = trimedStr;
                            trimedStr = sourceStr.Remove(0, strLen - IntegerLength);
                            textstr = trimedStr;
                        }
                        else
                        {
                            textstr = trimedStr;
                        }
                    }
                }
                else
                {                                               // " 小数点がある頃
                    // With a point, only the part before it is shortened and the fraction is kept.
                    // For example, "-12345.60" with IntegerLength 3 becomes textstr "12345.60";
                    // the integer part "12345" loses 2 characters, giving "-345.60". If the
                    // integer part already fits, the text is rebuilt unchanged.
                    if (textstr.Length > IntegerLength)
                    {
                        string keisuubu = textstr.Substring(0, dotPos);
                        string shosuubu = textstr.Substring(dotPos);
                        int strLen = keisuubu.Length;
                        if ((strLen - IntegerLength) > 0)
                        {
                            string sourceStr = keisuubu;
                            string trimedStr = sourceStr.Remove(0, strLen - IntegerLength);
                            textstr = trimedStr + shosuubu;
                        }
                        else
                        {
                            textstr = keisuubu + shosuubu;
                        }
                    }
                }
                if (minusPos >= 0)
                {
                    this.Text = "-" + textstr;
                }
                else if (plusPos >= 0)
                {
                    this.Text = "+" + textstr;
                }
                else
                {
                    this.Text = textstr;
                }
            }
        }
    }

    /// <summary>
    /// 入力を許す数字のタイプ
    /// </summary>
    public enum NumberTextBoxType
    {
        /// <summary>
        /// Decimal members permit one '.', and Signed members permit one leading '+' or '-'.
        /// OnKeyPress and OnValidating both branch on these values.
        /// </summary>
        SignedDecimal,
        SignedInteger,
        UnsignedDecimal,
        UnsignedInteger
    }
}
