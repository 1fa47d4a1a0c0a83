// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll), which Debian's Mono
// ships only as a reference assembly. It holds just the members that src/Downloads calls,
// with Visual Basic's meaning: string positions are 1-based and 0 means not found.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Strings
    {
        public static int InStr(string String1, string String2)
        {
            return InStr(1, String1, String2);
        }

        public static int InStr(int Start, string String1, string String2)
        {
            if (Start < 1)
            {
                throw new ArgumentException("Argument 'Start' must be greater than zero.", "Start");
            }

            String1 ??= "";
            String2 ??= "";
            if (Start > String1.Length)
            {
                return 0;
            }

            return String1.IndexOf(String2, Start - 1, StringComparison.Ordinal) + 1;
        }

        public static int InStrRev(string StringCheck, string StringMatch, int Start = -1)
        {
            if (Start == 0 || Start < -1)
            {
                throw new ArgumentException("Argument 'Start' must be greater than zero or equal to -1.", "Start");
            }

            StringCheck ??= "";
            StringMatch ??= "";
            if (Start == -1)
            {
                Start = StringCheck.Length;
            }

            if (Start > StringCheck.Length || StringCheck.Length == 0)
            {
                return 0;
            }

            if (StringMatch.Length == 0)
            {
                return Start;
            }

            return StringCheck.LastIndexOf(StringMatch, Start - 1, StringComparison.Ordinal) + 1;
        }

        public static string Mid(string str, int Start, int Length)
        {
            if (Start < 1)
            {
                throw new ArgumentException("Argument 'Start' must be greater than zero.", "Start");
            }

            if (Length < 0)
            {
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
            }

            if (str is null || Start > str.Length)
            {
                return "";
            }

            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static string Left(string str, int Length)
        {
            if (Length < 0)
            {
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
            }

            if (str is null)
            {
                return "";
            }

            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        public static string Right(string str, int Length)
        {
            if (Length < 0)
            {
                throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", "Length");
            }

            if (str is null)
            {
                return "";
            }

            return Length >= str.Length ? str : str.Substring(str.Length - Length);
        }

        public static int Len(string Expression)
        {
            return Expression is null ? 0 : Expression.Length;
        }
    }

    public static class Interaction
    {
        public static void MsgBox(object Prompt)
        {
            MessageBox.Show(Convert.ToString(Prompt), Application.ProductName);
        }

        public static void Beep()
        {
            System.Media.SystemSounds.Beep.Play();
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    public static class Operators
    {
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            var comparison = TextCompare ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal;
            return Math.Sign(string.Compare(Left ?? "", Right ?? "", comparison));
        }
    }

    public static class Conversions
    {
        public static byte ToByte(object Value)
        {
            return Convert.ToByte(Value);
        }
    }

    public static class ProjectData
    {
        [ThreadStatic]
        private static Exception projectError;

        public static void SetProjectError(Exception ex)
        {
            projectError = ex;
        }

        public static void ClearProjectError()
        {
            projectError = null;
        }
    }

    public static class Utils
    {
        public static Array CopyArray(Array arySrc, Array aryDest)
        {
            if (arySrc is not null)
            {
                Array.Copy(arySrc, aryDest, Math.Min(arySrc.Length, aryDest.Length));
            }

            return aryDest;
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        public MyServices.FileSystemProxy FileSystem { get; } = new MyServices.FileSystemProxy();
    }
}

namespace Microsoft.VisualBasic.MyServices
{
    public class FileSystemProxy
    {
        public string ReadAllText(string file)
        {
            return File.ReadAllText(file);
        }

        public void WriteAllText(string file, string text, bool append)
        {
            if (append)
            {
                File.AppendAllText(file, text);
            }
            else
            {
                File.WriteAllText(file, text);
            }
        }
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class ApplicationBase
    {
        public AssemblyInfo Info { get; } = new AssemblyInfo();
    }

    public class AssemblyInfo
    {
        // The folder that the running program was started from.
        public string DirectoryPath => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }
}
