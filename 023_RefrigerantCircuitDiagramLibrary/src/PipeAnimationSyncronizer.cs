/*
 * Restarts the dash animation of every pipe on the diagram together. All pipes are stopped first
 * and only then started again. Because of that order they all begin from offset 0 in the same
 * queued UI pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 回路図上の全配管のアニメーションを揃える（同時に始め直す）
    /// </summary>
    public class PipeAnimationSyncronizer
    {
        public void SynchronizeAnimation(IEnumerable<IPipeAnimation> anims, Dispatcher dispatcher)
        {
            // Materialized here so the pipe set is fixed before the work is queued.
            var pipes = anims.SelectMany(a => a.GetPipes()).ToArray();
            // Queued asynchronously on the given dispatcher at Render priority; the method returns
            // before the restart runs.
            dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (var pipe in pipes)
                {
                    pipe.StopAnimation();
                }
                foreach (var pipe in pipes)
                {
                    pipe.StartAnimation();
                }
            }), DispatcherPriority.Render);
        }
    }
}
