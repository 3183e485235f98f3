using System;
using System.Windows.Forms;

/// <summary>
/// Das Interface-Makro-Repository-Objekt
/// </summary>
public interface IRepository
{
	/// <summary>
	/// Gibt an, ob das Makro-Repository-Objekt schreibgeschützt ist
	/// </summary>
	bool ReadOnly { get; set; }
	/// <summary>
	/// Bestimmt den Namen des Repository-Objektes
	/// </summary>
	String Name { get; set; }
	/// <summary>
	/// Gibt an, ob das Makro-Repository-Objekt bereits initialisiert ist
	/// </summary>
	bool IsInitialized { get; }
}
