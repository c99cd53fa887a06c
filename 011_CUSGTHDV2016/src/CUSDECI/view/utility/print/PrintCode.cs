/*
 * Draws a barcode onto a print page from a string of digits, capital letters and the characters
 * '-', '%', '$' and '*'. PrintBarCode wraps the string in '*' delimiters and maps each character
 * to one of 40 nine-digit width patterns. It then draws each bar as a bundle of thin vertical
 * lines, advancing an x position through bars and gaps. Text below the bars is optional and
 * shortens them by 3 units. The class keeps no state between calls.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.view.utility.print
{
    /// <summary>
    /// 文件功能描述：条形码打印
    /// </summary>
    public class PrintCode
    {


        public PrintCode() { }


        /// <summary>
        /// 打印条形码
        /// </summary>
        /// 
        /// <param name="strBarCode">要打印的条形码数列，包括'0','1','2'到'9','-','%','$'和'*'</param>
        /// <param name="intXPos">条形码开始打印处的X坐标，单位为milimeters</param>
        /// <param name="intYPos">条形码开始打印处的Y坐标，单位为milimeters</param>
        /// <param name="intPrintWidth">宽，单位为milimeters</param>
        /// <param name="intPrintHeight">高，单位为milimeters</param>
        /// <param name="bolPrintText">是否打印文本</param>
        /// <param name="e">打印页事件参数</param>
        public void PrintBarCode(string strBarCode, int intXPos, int intYPos, int intPrintWidth, int intPrintHeight, bool bolPrintText, PrintPageEventArgs e)
        {
            //完整的条形码数列的索引哈希表
            string[] strItem = new string[40];
            #region 完整的条形码数列的索引哈希表
            // Each entry has nine digits: the first five choose the widths of the five bars and
            // the last four the widths of the gaps between them, with '0' meaning narrow and any
            // other digit wide. The switch below fixes which entry each character uses.
            string strCheck = "";
            strItem[0] = "001100100";
            strItem[1] = "100010100";
            strItem[2] = "010010100";
            strItem[3] = "110000100";
            strItem[4] = "001010100";
            strItem[5] = "101000100";
            strItem[6] = "011000100";
            strItem[7] = "000110100";
            strItem[8] = "100100100";
            strItem[9] = "010100100";
            strItem[10] = "100010010";
            strItem[11] = "010010010";
            strItem[12] = "110000010";
            strItem[13] = "001010010";
            strItem[14] = "101000010";
            strItem[15] = "011000010";
            strItem[16] = "000110010";
            strItem[17] = "100100010";
            strItem[18] = "010100010";
            strItem[19] = "001100010";
            strItem[20] = "100010001";
            strItem[21] = "010010001";
            strItem[22] = "110000001";
            strItem[23] = "001010001";
            strItem[24] = "101000001";
            strItem[25] = "011000001";
            strItem[26] = "000110001";
            strItem[27] = "100100001";
            strItem[28] = "010100001";
            strItem[29] = "001100001";
            strItem[30] = "100011000";
            strItem[31] = "010011000";
            strItem[32] = "110001000";
            strItem[33] = "001011000";
            strItem[34] = "101001000";
            strItem[35] = "011001000";
            strItem[36] = "000111000";
            strItem[37] = "100101000";
            strItem[38] = "010101000";
            strItem[39] = "001101000";
            #endregion
            // An empty string draws nothing; a null string passes this check and fails at
            // Substring below.
            if (strBarCode == "")
                return;
            strCheck = strBarCode;
            // This constant is the number of line steps per unit of e.Graphics: a narrow bar is 10
            // steps, 10 / 85.05 ≈ 0.118 units wide, and a wide bar is 30 steps, ≈ 0.353 units.
            float longColumnHight = 85.05f;
            float longColumnWidth;
            float maxColumnWidth;
            float minColumnWidth;
            //计算X坐标
            float curXPos = (int)Math.Round(Convert.ToDouble(intXPos), 1, MidpointRounding.AwayFromZero);
            //计算Y坐标
            float curYPos = (int)Math.Round(Convert.ToDouble(intYPos), 1, MidpointRounding.AwayFromZero);
            //计算总高度单位是

            float barHeight = intPrintHeight;

            // Reserves 3 units under the bars for the text row, so the whole code stays within
            // intPrintHeight.
            if (bolPrintText == true)
            {
                barHeight = barHeight - 3;
            }

            maxColumnWidth = 30;
            minColumnWidth = 10;
            int intIndex = 0;

            // Start and end delimiters are added only where missing, so "*123*" and "123" print
            // the same symbol.
            if (strCheck.Substring(0, 1) != "*") { strCheck = "*" + strCheck; }
            if (strCheck.Substring(strCheck.Length - 1, 1) != "*") { strCheck = strCheck + "*"; }

            for (int i = 0; i < strCheck.Length; i++)
            {
                string curChar = strCheck.Substring(i, 1);

                #region check if the char are in hashtable and then set the value of intIndex
                // Any character outside the switch shows a message and returns, but the characters
                // before it have already been drawn on the page.
                switch (curChar)
                {
                    case "0": intIndex = 0; break;
                    case "1": intIndex = 1; break;
                    case "2": intIndex = 2; break;
                    case "3": intIndex = 3; break;
                    case "4": intIndex = 4; break;
                    case "5": intIndex = 5; break;
                    case "6": intIndex = 6; break;
                    case "7": intIndex = 7; break;
                    case "8": intIndex = 8; break;
                    case "9": intIndex = 9; break;
                    case "A": intIndex = 10; break;
                    case "B": intIndex = 11; break;
                    case "C": intIndex = 12; break;
                    case "D": intIndex = 13; break;
                    case "E": intIndex = 14; break;
                    case "F": intIndex = 15; break;
                    case "G": intIndex = 16; break;
                    case "H": intIndex = 17; break;
                    case "I": intIndex = 18; break;
                    case "J": intIndex = 19; break;
                    case "K": intIndex = 20; break;
                    case "L": intIndex = 21; break;
                    case "M": intIndex = 22; break;
                    case "N": intIndex = 23; break;
                    case "O": intIndex = 24; break;
                    case "P": intIndex = 25; break;
                    case "Q": intIndex = 26; break;
                    case "R": intIndex = 27; break;
                    case "S": intIndex = 28; break;
                    case "T": intIndex = 29; break;
                    case "U": intIndex = 30; break;
                    case "V": intIndex = 31; break;
                    case "W": intIndex = 32; break;
                    case "X": intIndex = 33; break;
                    case "Y": intIndex = 34; break;
                    case "Z": intIndex = 35; break;
                    case "-": intIndex = 36; break;
                    case "%": intIndex = 37; break;
                    case "$": intIndex = 38; break;
                    case "*": intIndex = 39; break;
                    default:
                        MessageBox.Show("要打印的条形码字符串中包含无效字符！当前版本只支持字符 '0'-'9','A'-'Z','-','%','$'和'*'")
                            ; return;
                }
                #endregion
                // Each character, including the added asterisks, is drawn in a 5 by 5 box under
                // its own bars, starting at the current x position.
                if (bolPrintText == true)
                {

                    Font myFont = new Font("宋体", 15, FontStyle.Regular
                        )
                    ;
                    RectangleF MyRectangle = new RectangleF(curXPos,
                        curYPos + barHeight,
                        5, 5);
                    e.Graphics.DrawString(strCheck.Substring(i, 1), myFont, Brushes.Black, MyRectangle);
                }
                // Example: bar digits with two non-zero entries and gap digits with one give 3×10
                // + 2×30 = 90 steps of bars, 3×30 + 60 = 150 steps of gaps and 30 after the last
                // bar, so each character advances 270 / 85.05 ≈ 3.17 units.
                for (int j = 0; j < 5; j++)
                {
                    if (strItem[intIndex].Substring(j, 1) == "0")
                    {

                        // A bar is filled by drawing 10 or 30 lines with a 0.2-wide pen, each
                        // 1/85.05 apart; the pen is wider than the step, so neighbouring lines
                        // overlap into a solid bar.
                        for (int k = 0; k <= minColumnWidth - 1; k++)
                        {
                            Pen p = new Pen(Color.Black, 0.2f);
                            e.Graphics.DrawLine(p,
                                curXPos + k / longColumnHight,//要产生清晰的花纹，要把每一个长条都分成5或5以上的部分，每一部分就是一个像素
                                curYPos,                        //所以当像素除以长条宽度时，余数必须不等于零
                                curXPos + k / longColumnHight,
                                curYPos + barHeight);
                        }
                        curXPos = float.Parse(curXPos + "") + minColumnWidth / longColumnHight;
                    }
                    else
                    {
                        for (int k = 0; k <= maxColumnWidth - 1; k++)
                        {
                            Pen p = new Pen(Color.Black, 0.2f);
                            e.Graphics.DrawLine(p,
                                curXPos + k / longColumnHight,//要产生清晰的花纹，要把每一个长条都分成5或5以上的部分，每一部分就是一个像素
                                curYPos,                        //所以当像素除以长条宽度时，余数必须不等于零
                                curXPos + k / longColumnHight,
                                curYPos + barHeight);
                        }
                        curXPos += maxColumnWidth / longColumnHight;

                    }
                    // After the fifth bar there is no gap digit, so a fixed 3 narrow widths are
                    // added as the space before the next character and the loop ends.
                    if (j == 4)
                    {
                        curXPos += minColumnWidth / longColumnHight * 3;
                        break;
                    }
                    // The gap after bar j is read from digit j + 5: '0' adds 30 steps and any
                    // other digit adds 60.
                    if (strItem[intIndex].Substring(j + 5, 1) == "0")
                        curXPos += minColumnWidth / longColumnHight * 3;
                    else
                        curXPos += maxColumnWidth / longColumnHight * 2;
                }
            }
        }
    }
}
