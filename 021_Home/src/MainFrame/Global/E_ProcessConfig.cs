/*
 * Holds an external process entry: a name, a command, a parameter string and an integer IsConseal
 * value. All are public fields filled by the constructor and writable afterwards.
 */
using System.Windows.Forms;
using log4net;
using com.obvolor.CALVORIX.CalvorixCommon;


namespace com.obvolor.CALVORIX.MainFrame.Global
{
    public class ExtProcess
    {
		public string Name;
        public string Command;
        public string Parameneters;
        public int    IsConseal;

        public ExtProcess(string name, string cmd, string param, int isConseal)
        {
			Name  = name;
            Command = cmd;
            Parameneters = param;
            IsConseal = isConseal;
        }
    }
}
