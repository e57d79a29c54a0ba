using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BranoZa.ViewModels
{
    /// <summary>
    /// Base of view models whose properties write through to a model: SetProperty stores the value
    /// through the given setter and runs onChanged and raises PropertyChanged, only when it changed.
    /// </summary>
    public class MyViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string name = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        protected bool SetProperty<T>(T current, T value, Action<T> set, Action onChanged = null, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(current, value)) return false;
            set(value);
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
