/*
 * Rewrites an expression tree by replacing the node that is reference-equal to the from expression
 * with the to expression; every other node is visited normally.
 */
using System.Linq.Expressions;

namespace Pelnetor.SDK.Common.Core
{
    public class SwapVisitor : ExpressionVisitor
    {
        private readonly Expression _from;
        private readonly Expression _to;

        public SwapVisitor(Expression from, Expression to)
        {
            _from = from;
            _to = to;
        }

        public override Expression Visit(Expression node)
        {
            return node == _from ? _to : base.Visit(node);
        }
    }
}
