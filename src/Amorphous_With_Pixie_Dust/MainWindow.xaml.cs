using System;
using System.Text;
using System.Windows;

namespace Amorphous_With_Pixie_Dust {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// One generator is shared by Pixify and RandomCaps so that repeated clicks keep producing
        /// different output instead of reseeding.
        /// </summary>
        Random randy = new Random();

        //So there's a few "blocks" of related characters in these lists. A plain letter is replaced with a random character from its own block.
        //These are the regular "text" characters
        string[] pixieList = new string[] { //0      1       2       3       4       5       6       7        8
                                            "aàáâãäåāăą", "b", "cçćĉċč", "dď", "eèéêëēĕėęě", "fƒ", "gĝğġģ", "hĥ", "iìíîïĩīĭįı",
                                            //9     10      11   12      13      14      15      16      17          18      19      20
                                            "jĵ", "kķĸ", "lĺļľŀł", "m", "nñńņňŉ", "oòóôõöøōŏő", "p", "q", "rŕŗř", "sśŝşš", "tţť", "uùúûüũūŭůűų",
                                            //21      22      23
                                            "v", "wŵ", "x",
                                            //24      25          26      27     28       29     30      31      32     33     34    35      36      37     38     39
                                            "yýÿŷ", "zźżž", "AÀÁÂÃÄÅĀĂĄ", "B", "CÇĆĈĊČ", "DÐĎĐ", "EÈÉÊËĒĔĖĘĚ", "F", "GĜĞĠĢ", "HĤ", "IÌÍÎÏĨĪĬĮİ", "JĴ", "KĶ",
                                            //40     41       42   43      44       45    46     47    48   49       50      51      52      53      54      55     56     57
                                            "LĹĻĽĿŁ", "M", "NÑŃŅŇ", "OÒÓÔÕÖØŌŎŐ", "P", "Q", "RŔŖŘ", "SŚŜŞŠ", "TŢŤ", "UÙÚÛÜŨŪŬŮŰŲ", "V", "WŴ", "X", "YÝŶŸ", "ZŹŻŽ"
                                            };

        /// <summary>
        /// Flipped on every CamelCaps call, so pressing Transform again on the same text swaps
        /// which letters come out upper case.
        /// </summary>
        int camelToggleStart = 0;

        /// <summary>
        /// Accented letters are first folded to their plain base, so pixie output can be rotated
        /// too. Letters rotate by 13 and digits by 5, which makes applying it twice give the
        /// original back.
        /// </summary>
        char GetROT13Char(char c) {
            if (Char.IsLetterOrDigit(c)) {
                char c2;
                String match = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
                for (int i = 0; i < match.Length; i++) {
                    c2 = match[i];
                    // IgnoreNonSpace makes "é" compare equal to "e", so the first plain character
                    // matching the base letter replaces c.
                    if (String.Compare(c2.ToString(), c.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.CompareOptions.IgnoreNonSpace) == 0) {
                        c = c2;
                        break;
                    }
                } //end loop

                // Example: 'x' is 23, plus 13 is 36, mod 26 is 10, giving 'k'; '7' plus 5 mod 10
                // gives '2'. Letters outside a-z and A-Z, even after folding, pass through
                // unchanged.
                if (c >= 'a' && c <= 'z')
                    return Convert.ToChar(((c - 'a') + 13) % 26 + 'a');
                else if (c >= 'A' && c <= 'Z')
                    return Convert.ToChar(((c - 'A') + 13) % 26 + 'A');
                else if (c >= '0' && c <= '9')
                    return Convert.ToChar(((c - '0') + 5) % 10 + '0');
            }
            return c;
        }//end GetROT13Char

        string GetROT13(string temp) {
            // Whitespace-only input is returned as is. A null string would throw here rather than
            // return.
            if (string.IsNullOrEmpty(temp.Trim()))
                return temp;
            StringBuilder sb = new StringBuilder(temp.Length);
            foreach (char c in temp) {
                sb.Append(GetROT13Char(c));
            }
            return sb.ToString();
        }//end GetROT13

        /// <summary>
        /// Any accented letter is folded back to its base before lookup, so text that is already
        /// pixified gets a fresh random pick from the same block.
        /// </summary>
        char GetPixieChar(char c) {
            if (Char.IsLetter(c)) {
                char c2;
                //convert to normal character first (not in the big new character sets)
                String match = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                for (int i = 0; i < match.Length; i++) {
                    c2 = match[i];
                    if (String.Compare(c2.ToString(), c.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.CompareOptions.IgnoreNonSpace) == 0) {
                        c = c2;
                        break;
                    }
                } //end loop

                string match2 = c.ToString();

                // A block is found by its first character, so each block must begin with the plain
                // letter. Letters with no block keep the one-character string set above and come
                // back unchanged.
                foreach (string testStr in pixieList) {
                    if (testStr[0] == c) {
                        match2 = testStr;
                        break;
                    }
                }

                // Next(n) returns 0 to n-1, so the plain letter itself may be chosen.
                return match2[randy.Next(match2.Length)];
            }
            return c;
        }//end GetPixieChar

        string Pixify(string temp) {
            if (string.IsNullOrEmpty(temp.Trim()))
                return temp;
            StringBuilder sb = new StringBuilder(temp.Length);
            foreach (char c in temp) {
                sb.Append(GetPixieChar(c));
            }
            return sb.ToString();
        }//end Pixify()

        string SpaceOut(string ws) {
            if (string.IsNullOrEmpty(ws.Trim()))
                return ws;
            // Capacity is doubled because up to two spaces may be added per character.
            StringBuilder sb = new StringBuilder(ws, (ws.Length * 2));
            // Walking backward keeps insertions from shifting the indexes still to be visited.
            // Index 0 is never processed, so nothing is added before the first character.
            for (int i = sb.Length - 1; i > 0; i--) {
                //insert a space before the letter
                if (!Char.IsWhiteSpace(sb[i - 1])) {
                    // Example: "ab c" becomes "a b  c" with non-breaking spaces, one between
                    // letters and two more before an existing space.
                    if (Char.IsWhiteSpace(sb[i])) //add 2 spaces before a letter if there are already 1 or more spaces
                        sb.Insert(i, '\u00A0'); //add a non-breaking space, 2 spaces
                    sb.Insert(i, '\u00A0'); //add a non-breaking space, 1 space
                }
            }
            return sb.ToString();
        }//end SpaceOut()

        string CartoonCaps(string temp) {
            if (string.IsNullOrEmpty(temp.Trim()))
                return temp;
            // Everything is upper-cased first, then only vowels are lowered, so consonants come
            // out capitalised.
            StringBuilder sb = new StringBuilder(temp.ToUpper());

            for (int i = 0; i < sb.Length; i++) {
                char c;
                String vowels = "AEIOU";
                for (int j = 0; j < vowels.Length; j++) {
                    c = vowels[j];
                    // The accent-insensitive compare also lowers accented vowels such as "É".
                    if (String.Compare(sb[i].ToString(), c.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.CompareOptions.IgnoreNonSpace) == 0) {
                        sb[i] = char.ToLower(sb[i]);
                        break;
                    }
                } //end loop
            }
            return sb.ToString();
        }//end CartoonCaps()

        string CamelCaps(string temp) {
            if (string.IsNullOrEmpty(temp.Trim()))
                return temp;
            StringBuilder sb = new StringBuilder(temp.Length);
            int charCount = 0;
            // The first call sets the offset to 1, so the first letter comes out upper case; the
            // next call starts lower.
            camelToggleStart = (camelToggleStart == 0) ? 1 : 0;
            foreach (char c in temp) {
                if (Char.IsLetter(c)) {
                    // Only letters advance the count, so spaces and punctuation don't break the
                    // alternation.
                    if ((charCount + camelToggleStart) % 2 == 0) {
                        sb.Append(Char.ToLower(c));
                    } else {
                        sb.Append(Char.ToUpper(c));
                    }
                    charCount++;
                } else {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }//end CamelCaps()

        /// <summary>
        /// Returns 1 when the string passes, 0 otherwise, including for blank input or density
        /// below 1.
        /// </summary>
        int IsRandomStringOkay(string ws, int density) {
            if (string.IsNullOrEmpty(ws.Trim()) || density < 1)
                return 0;
            //make sure the string doesn't have too many lower-caps in a row!
            int lowerCount = 0;
            // Example: density 3 allows at most 8 lower-case letters in a row; the run resets only
            // on an upper-case letter.
            int totalAllowed = (density + 1) * 2;
            foreach (char c in ws) {
                if (Char.IsLower(c)) {
                    lowerCount++;
                    if (lowerCount > totalAllowed)
                        return 0;
                } else if (Char.IsUpper(c)) {
                    lowerCount = 0;
                }
            }
            //also make sure the string doesn't contain "Il" combinations, for unclear letters like lower-case "l" immediately followed by upper-case "I", or vice-versa
            if ((ws.IndexOf("lL") < 0) && (ws.IndexOf("Ll") < 0) && (ws.IndexOf("lI") < 0) && (ws.IndexOf("Il") < 0))
                return 1;
            return 0;
        }//end IsRandomStringOkay()

        string RandomCaps(string temp, int density) {
            if (string.IsNullOrEmpty(temp.Trim()) || density < 1)
                return temp;
            StringBuilder sb = new StringBuilder(temp.Length);
            // Up to 1000 attempts are made; if none passes, the last attempt is returned anyway.
            for (int i = 0; i < 1000; i++) {
                sb.Length = 0;
                foreach (char c in temp) {
                    // Each lower-case letter turns upper with probability 1 in density+1, so a
                    // higher slider value gives fewer capitals.
                    if (Char.IsLower(c) && (randy.Next(density + 1) == 0)) {
                        sb.Append(Char.ToUpper(c));
                    } else {
                        sb.Append(c);
                    }
                }
                if (IsRandomStringOkay(sb.ToString(), density) == 1) //re-roll the dice until we get a "clean" string
                    break;
            }
            return sb.ToString();
        }//end RandomCaps()

        void TransformText() {
            string temp = textBox1.Text;
            // ROT13 runs first, since it folds accents and would undo pixie letters if it ran
            // after them.
            if (ROT13ToggleButton.IsChecked == true)
                temp = GetROT13(temp);
            if (CartoonRadioButton.IsChecked == true)
                temp = CartoonCaps(temp);
            else if (CamelCapsRadioButton.IsChecked == true)
                temp = CamelCaps(temp);
            else if (RandomCapsRadioButton.IsChecked == true)
                temp = RandomCaps(temp, Convert.ToInt32(slider1.Value));
            // Pixie dust runs after the caps modes so the chosen case is kept when accented
            // variants are picked.
            if (PixieToggleButton.IsChecked == true)
                temp = Pixify(temp);
            // Spacing comes last so that no other step sees the inserted non-breaking spaces.
            if (WideSpaceToggleButton.IsChecked == true)
                temp = SpaceOut(temp);
            textBox2.Text = temp;
        }//end TransformText()

        public MainWindow() {
            InitializeComponent();
            // Setting these raises ValueChanged and Checked events, which call TransformText
            // before the window is shown.
            slider1.Value = 3;
            PixieToggleButton.IsChecked = true;
            NoChangeRadioButton.IsChecked = true;
            textBox1.Focus();
            CounterTextBox.Text = "0";
        }//end constructor

        private void TransformButton_Click(object sender, RoutedEventArgs e) {
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
        }//end button event

        private void RandomCapsRadioButton_Checked(object sender, RoutedEventArgs e) {
            if (slider1.Visibility == System.Windows.Visibility.Hidden)
                slider1.Visibility = System.Windows.Visibility.Visible; //I want the slider to show if it's hidden and we're checking the RandomCapsRadioButton
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end radio button event

        private void CamelCapsRadioButton_Checked(object sender, RoutedEventArgs e) {
            if (slider1.Visibility == System.Windows.Visibility.Visible)
                slider1.Visibility = System.Windows.Visibility.Hidden; //I don't want the slider to show if it's shown and we're checking the CamelCapsRadioButton since it doesn't use this slider
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end radio button event

        private void CartoonRadioButton_Checked(object sender, RoutedEventArgs e) {
            if (slider1.Visibility == System.Windows.Visibility.Visible)
                slider1.Visibility = System.Windows.Visibility.Hidden; //I don't want the slider to show if it's shown and we're checking the CartoonRadioButton since it doesn't use this slider
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end radio button event

        private void NoChangeRadioButton_Checked(object sender, RoutedEventArgs e) {
            if (slider1.Visibility == System.Windows.Visibility.Visible)
                slider1.Visibility = System.Windows.Visibility.Hidden; //I don't want the slider to show if it's shown and we're checking the NoChangeRadioButton
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end radio button event

        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            TransformText();
        }//end slider event

        private void PixieToggleButton_Clicked(object sender, RoutedEventArgs e) {
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end toggle button event

        private void WideSpaceToggleButton_Clicked(object sender, RoutedEventArgs e) {
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end toggle button event

        private void CopyToClipboardButton_Click(object sender, RoutedEventArgs e) {
            if (!string.IsNullOrEmpty(textBox2.Text.Trim()))
                Clipboard.SetText(textBox2.Text);
            // Both boxes are cleared even if nothing was copied, ready for the next entry.
            textBox1.Text = string.Empty;
            textBox2.Text = string.Empty;
            textBox1.Focus();
        }//end button event

        private void textBox2_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            //if textbox2 is blank, just count the letters in textbox1
            CounterTextBox.Text = Convert.ToString(textBox2.Text.Length > 0 ? textBox2.Text.Length : textBox1.Text.Length);
        }//end textbox event

        private void textBox1_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            //if textbox2 is blank, just count the letters in textbox1
            CounterTextBox.Text = Convert.ToString(textBox2.Text.Length > 0 ? textBox2.Text.Length : textBox1.Text.Length);
        }//end textbox event

        private void ROT13ToggleButton_Click(object sender, RoutedEventArgs e) {
            TransformText();
            if (string.IsNullOrEmpty(textBox1.Text.Trim()))
                textBox1.Focus();
            else
                TransformButton.Focus();
        }//end toggle button event
    }
}
