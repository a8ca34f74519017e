// Stand-in for the SmartLocalization plug-in: only the namespace that two scripts name in a using
// line; nothing in it is used.
namespace SmartLocalization
{
}
