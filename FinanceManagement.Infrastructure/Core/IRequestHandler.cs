/*
 * Answers one kind of request; the cancellation token may be left null.
 */
namespace FinanceManagement.Infrastructure.Core
{
    public interface IRequestHandler<TRequest, TResponse>
    {
        Task<TResponse> Handle(TRequest request, CancellationToken? cancellationToken);
    }
}
