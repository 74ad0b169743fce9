// Stand-in for Unity's job system (Unity.Jobs): Schedule runs the job at once on the calling thread, so Complete has nothing to wait for.
namespace Unity.Jobs
{
    public interface IJob
    {
        void Execute();
    }

    public struct JobHandle
    {
        public void Complete()
        {
        }

        public static void ScheduleBatchedJobs()
        {
        }
    }

    public static class IJobExtensions
    {
        public static JobHandle Schedule<T>(this T jobData, JobHandle dependsOn = default(JobHandle)) where T : struct, IJob
        {
            jobData.Execute();
            return default(JobHandle);
        }
    }
}
