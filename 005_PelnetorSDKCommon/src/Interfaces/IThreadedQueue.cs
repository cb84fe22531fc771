/*
 * Named queue of tasks processed by a WorkOnTask handler, with start and stop, clearing, a maximum
 * length, and EnqueueTask options to force the add or clear first.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface IThreadedQueue<T> where T: class
{
    WorkOnTaskHandler<T> WorkOnTask { get; set; }

    string Name { get; set; }

    bool IsRunning { get; }

    int MaxQueueLength { get; set; }    

    bool Interrupted { get; }

    int TasksLeft { get; }

    void Clear();

    void Start();

    void Stop(bool wait);

    bool EnqueueTask(T task, bool force = false, bool clear = false);
}
