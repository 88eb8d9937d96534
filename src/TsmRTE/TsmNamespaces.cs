// Imported by the generated files; nothing in them is used.
namespace SiLA_RTE
{
}

namespace TsmCommon
{
}
