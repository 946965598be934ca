// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding.Builder): describes one binding: the view member, the view-model path, the mode, the converter.
using System;
using System.Linq.Expressions;
using Loxodon.Framework.Binding.Converters;
using Loxodon.Framework.Interactivity;

namespace Loxodon.Framework.Binding.Builder
{
    internal interface IBindingBuilder
    {
        Binding Create();
    }

    public class BindingBuilder<TTarget, TSource> : IBindingBuilder where TTarget : class
    {
        private readonly TTarget _target;
        private readonly BindingDescription _description = new BindingDescription();

        internal BindingBuilder(TTarget target)
        {
            _target = target;
        }

        public BindingBuilder<TTarget, TSource> For<TResult>(Expression<Func<TTarget, TResult>> memberExpression)
        {
            _description.Target = memberExpression;
            return this;
        }

        public BindingBuilder<TTarget, TSource> For<TResult, TEvent>(Expression<Func<TTarget, TResult>> memberExpression, Expression<Func<TTarget, TEvent>> updateTrigger)
        {
            _description.Target = memberExpression;
            _description.UpdateTrigger = updateTrigger;
            return this;
        }

        public BindingBuilder<TTarget, TSource> For(Expression<Func<TTarget, EventHandler<InteractionEventArgs>>> memberExpression)
        {
            _description.Target = memberExpression;
            return this;
        }

        public BindingBuilder<TTarget, TSource> To<TResult>(Expression<Func<TSource, TResult>> path)
        {
            _description.Source = path;
            _description.SourceIsExpression = false;
            return this;
        }

        // A view-model method that the view's event calls with its argument.
        public BindingBuilder<TTarget, TSource> To<TParameter>(Expression<Func<TSource, Action<TParameter>>> path)
        {
            _description.Source = path;
            _description.SourceIsExpression = false;
            return this;
        }

        /// <summary>
        /// This stub takes the string as one member name of TSource, so a dotted path such as
        /// "User.Name" makes Expression.PropertyOrField throw ArgumentException, unlike Loxodon,
        /// whose string paths can walk a chain of members.
        /// </summary>
        public BindingBuilder<TTarget, TSource> To(string path)
        {
            var source = Expression.Parameter(typeof(TSource), "vm");
            _description.Source = Expression.Lambda(Expression.PropertyOrField(source, path), source);
            _description.SourceIsExpression = false;
            return this;
        }

        public BindingBuilder<TTarget, TSource> ToExpression<TResult>(Expression<Func<TSource, TResult>> expression)
        {
            _description.Source = expression;
            _description.SourceIsExpression = true;
            return this;
        }

        public BindingBuilder<TTarget, TSource> OneWay()
        {
            _description.Mode = BindingMode.OneWay;
            return this;
        }

        public BindingBuilder<TTarget, TSource> TwoWay()
        {
            _description.Mode = BindingMode.TwoWay;
            return this;
        }

        public BindingBuilder<TTarget, TSource> OneTime()
        {
            _description.Mode = BindingMode.OneTime;
            return this;
        }

        public BindingBuilder<TTarget, TSource> OneWayToSource()
        {
            _description.Mode = BindingMode.OneWayToSource;
            return this;
        }

        public BindingBuilder<TTarget, TSource> WithConversion(IConverter converter)
        {
            _description.Converter = converter;
            return this;
        }

        public BindingBuilder<TTarget, TSource> CommandParameter<TParam>(TParam parameter)
        {
            _description.CommandParameter = () => parameter;
            return this;
        }

        public BindingBuilder<TTarget, TSource> CommandParameter<TParam>(Func<TParam> parameter)
        {
            _description.CommandParameter = () => parameter();
            return this;
        }

        Binding IBindingBuilder.Create()
        {
            if (_description.Target == null || _description.Source == null)
            {
                throw new InvalidOperationException("A binding of " + typeof(TTarget) + " needs For(...) and To(...).");
            }
            return new Binding(_target, _description);
        }
    }
}
