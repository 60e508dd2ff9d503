/*
 * Holds one static flag, trial, which starts false.
 */
using System.Windows.Forms;

namespace AlteVik
{
    public class Demo
    {
       public static bool trial =false;

    }
}
