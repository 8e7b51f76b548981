// SKELETON - to be replaced by the records work (issue 5).
namespace ETWDMS.IO.SQLite
{
}
