// Stand-in for the Loxodon Framework (Loxodon.Framework.Observables): objects that notify property changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Loxodon.Framework.Observables
{
    [Serializable]
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(ParserPropertyName(propertyExpression));
        }

        protected bool Set<T>(ref T field, T newValue, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, newValue))
            {
                return false;
            }
            field = newValue;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected bool Set<T>(ref T field, T newValue, Expression<Func<T>> propertyExpression)
        {
            return Set(ref field, newValue, ParserPropertyName(propertyExpression));
        }

        private static string ParserPropertyName(LambdaExpression propertyExpression)
        {
            Expression body = propertyExpression.Body;
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }
            throw new ArgumentException("Invalid property expression: " + propertyExpression);
        }
    }
}
