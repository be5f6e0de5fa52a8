namespace Jalnotec.Common.Extensions
{
    using System;
    using System.Linq.Expressions;

    public static class ExpressionExtensions
    {
        /// <summary>
        /// The negated predicate, over the same parameter, so query providers can translate it.
        /// </summary>
        public static Expression<Func<T, bool>> Not<T>(this Expression<Func<T, bool>> predicate)
        {
            return Expression.Lambda<Func<T, bool>>(Expression.Not(predicate.Body), predicate.Parameters);
        }

        /// <summary>
        /// Both predicates over the left one's parameter, joined by a short-circuit and, so query
        /// providers can translate the result.
        /// </summary>
        public static Expression<Func<T, bool>> AndAlso<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, ParameterReplacer.Replace(right, left.Parameters[0])), left.Parameters);
        }

        /// <summary>
        /// Both predicates over the left one's parameter, joined by a short-circuit or.
        /// </summary>
        public static Expression<Func<T, bool>> OrElse<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(left.Body, ParameterReplacer.Replace(right, left.Parameters[0])), left.Parameters);
        }

        private sealed class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression from;

            private readonly ParameterExpression to;

            private ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                this.from = from;
                this.to = to;
            }

            public static Expression Replace(LambdaExpression lambda, ParameterExpression to)
            {
                return new ParameterReplacer(lambda.Parameters[0], to).Visit(lambda.Body);
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == this.from ? this.to : base.VisitParameter(node);
            }
        }
    }
}
