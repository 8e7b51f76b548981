/*
 * Label strings for the factory choice, with a generic Vendor entry beside three named ones.
 */
using System;

namespace ETWDMS.Constant
{
    public class ConstantFactory
    {
        public static readonly String ATSD = "ATSD";
        public static readonly String SATA = "SATA";
        public static readonly String JACBOS = "Jacbos";
        public static readonly String VENDOR = "Vendor";
    }
}
