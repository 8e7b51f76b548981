/*
 * Plain settable container for the parts of a device model number, from brand logo and torque unit
 * to firmware version and head choice, with no checks or logic.
 */
using System;
using static ETWDMS.Constant.ConstantUnit;

namespace ETWDMS.Entities.ETWParameter {
    public class ETWModelNumber {

        public string BrandLogo { get; set; }
        public TorqueUnit Unit { get; set; }
        public ETWTorqueRange TorqueRange { get; set; }
        public string Connection { get; set; }
        public string Function { get; set; }
        public DateTime Date { get; set; }
        public string Factory { get; set; }
        public string Language { get; set; }
        public string FWVer { get; set; }
        public string HeadChoice { get; set; }
        
        public ETWModelNumber() { }
    }
}
