// Stands in for the PortSIP SDK's CONSTANT class: the result code SoftPhone compares the core's
// answers with.
namespace PortSIP
{
    public class CONSTANT
    {
        public const int ECoreErrorNone = 0;
    }
}
