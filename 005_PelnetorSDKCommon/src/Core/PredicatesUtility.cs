using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Pelnetor.SDK.Common.Core
{
    public static class PredicatesUtility
    {
        /// <summary>
        /// Adds any number of queryParameter expressions
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryPredicates">collection of predicates to combine</param>
        /// <param name="lambda">the expression to add to</param>
        /// <param name="useOrOperator">use or or and with the predicate</param>
        public static void CombinePredicates<T>(this IEnumerable<Expression<Func<T, bool>>> queryPredicates, ref Expression<Func<T, bool>> lambda, bool useOrOperator = false)
        {
            //once for each entry
            foreach (var queryPredicate in queryPredicates)
            {
                // Each predicate is joined onto the running lambda, giving ((seed op p1) op p2)
                // with short-circuit evaluation. The old body goes through SwapVisitor so the
                // result can take the new predicate's parameter. An empty sequence leaves lambda
                // unchanged.
                var combinedPredicate = Expression.Lambda<Func<T, bool>>(
                    useOrOperator
                        ? Expression.OrElse(new SwapVisitor(lambda.Parameters[0], queryPredicate.Parameters[0]).Visit(lambda.Body), queryPredicate.Body)
                        : Expression.AndAlso(new SwapVisitor(lambda.Parameters[0], queryPredicate.Parameters[0]).Visit(lambda.Body), queryPredicate.Body),
                    queryPredicate.Parameters);

                lambda = combinedPredicate;
            }
        }

        /// <summary>
        /// An empty list yields a predicate that matches everything. Otherwise the seed false is
        /// the OR identity, so only the listed conditions decide.
        /// </summary>
        public static Expression<Func<T, bool>> GetOrPredicate<T>(List<Expression<Func<T, bool>>> lambdas)
        {
            //if no lambdas return true
            if (!lambdas.Any())
                return arg => true;

            //starter, everything returns false
            Expression<Func<T, bool>> lambda = c => false;
            lambdas.CombinePredicates(ref lambda, true);
            return lambda;
        }

    }
}
