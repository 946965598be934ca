// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): reads and writes member chains taken from binding expressions.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Loxodon.Framework.Binding
{
    internal static class MemberPath
    {
        public static List<MemberInfo> Parse(LambdaExpression lambda)
        {
            var path = new List<MemberInfo>();
            Expression node = StripConvert(lambda.Body);
            while (node is MemberExpression member)
            {
                path.Insert(0, member.Member);
                node = StripConvert(member.Expression);
            }
            return node is ParameterExpression && path.Count > 0 ? path : null;
        }

        public static List<List<MemberInfo>> Collect(LambdaExpression lambda)
        {
            var collector = new Collector();
            collector.Visit(lambda.Body);
            return collector.Paths;
        }

        private static Expression StripConvert(Expression node)
        {
            while (node is UnaryExpression unary && (node.NodeType == ExpressionType.Convert || node.NodeType == ExpressionType.ConvertChecked || node.NodeType == ExpressionType.TypeAs))
            {
                node = unary.Operand;
            }
            return node;
        }

        public static Type TypeOf(MemberInfo member)
        {
            return member is PropertyInfo property ? property.PropertyType : ((FieldInfo)member).FieldType;
        }

        public static object GetValue(object holder, MemberInfo member)
        {
            return member is PropertyInfo property ? property.GetValue(holder, null) : ((FieldInfo)member).GetValue(holder);
        }

        public static void SetValue(object holder, MemberInfo member, object value)
        {
            if (member is FieldInfo field)
            {
                field.SetValue(holder, value);
                return;
            }
            var property = (PropertyInfo)member;
            if (property.CanWrite)
            {
                property.SetValue(holder, value, null);
                return;
            }
            // A read-only state such as GameObject.activeSelf is changed through its Set method.
            string name = property.Name == "activeSelf" ? "SetActive" : "Set" + property.Name;
            MethodInfo setter = holder.GetType().GetMethod(name, new[] { property.PropertyType });
            if (setter == null)
            {
                throw new InvalidOperationException("The member " + property.Name + " of " + holder.GetType() + " can't be set.");
            }
            setter.Invoke(holder, new[] { value });
        }

        public static object Walk(object root, List<MemberInfo> path)
        {
            object node = root;
            for (int i = 0; i < path.Count && node != null; i++)
            {
                node = GetValue(node, path[i]);
            }
            return node;
        }

        public static object GetHolder(object root, List<MemberInfo> path)
        {
            object node = root;
            for (int i = 0; i < path.Count - 1 && node != null; i++)
            {
                node = GetValue(node, path[i]);
            }
            return node;
        }

        private class Collector : ExpressionVisitor
        {
            public readonly List<List<MemberInfo>> Paths = new List<List<MemberInfo>>();

            protected override Expression VisitMember(MemberExpression node)
            {
                var path = new List<MemberInfo>();
                Expression current = node;
                while (current is MemberExpression member)
                {
                    path.Insert(0, member.Member);
                    current = StripConvert(member.Expression);
                }
                if (current is ParameterExpression)
                {
                    Paths.Add(path);
                    return node;
                }
                return base.VisitMember(node);
            }
        }
    }
}
