/*
 * Two labels for the head choice: Fixed or Changable.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantHeadChoice
    {
        public static readonly String FIXED = "Fixed";
        public static readonly String CHANGABLE = "Changable";
    }
}
