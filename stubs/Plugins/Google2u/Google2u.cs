// Stands in for the Google2u plug-in's runtime interfaces for generated sheet tables (namespace Google2u, and its old name GoogleFu).
namespace Google2u
{
	public interface IGoogle2uRow
	{
		string GetStringData(string colID);
	}

	public interface IGoogle2uDB
	{
		IGoogle2uRow GetGenRow(string in_RowString);
	}
}

namespace GoogleFu
{
	internal static class NamespaceMarker { }
}
