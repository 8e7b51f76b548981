// SKELETON - to be replaced by the serial-link work (issue 3).
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_MODEL_NUM : ETWSession
    {
        public ETWModelNumber ModelNumber { get; private set; }
    }
}
