/*
 * Base for observable models: OnPropertyChanged raises PropertyChanged and, through
 * CallerMemberName, names the calling member by default.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ObmeRa.Shared;


public class ModelBase : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler? PropertyChanged;

	protected void OnPropertyChanged([CallerMemberName] string propertyName = "") { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
}
