using System;
using Akka;
using Akka.Streams;
using Akka.Streams.Dsl;
using Akka.Streams.Stage;
using Akka.Streams.Supervision;

namespace Petabridge.Cmd.Common.Client.Stages;


internal static class ShutdownFlows
{
    /// <summary>
    ///     Passes each element through unchanged and completes the stream
    ///     right after the first element for which the predicate returns true.
    /// </summary>
    public static Flow<TIn, TIn, NotUsed> TerminateWhen<TIn>(Predicate<TIn> terminateWhenTrue)
    {
        return Flow.FromGraph(new TerminateWhenStage<TIn>(terminateWhenTrue));
    }
}

/// <summary>
///     A stage that completes its output and cancels its input once the termination filter matches an element.
/// </summary>
/// <typeparam name="TIn">Type of data travelling through the stream.</typeparam>
internal class TerminateWhenStage<TIn> : GraphStage<FlowShape<TIn, TIn>>
{
    /// <summary>
    /// Predicate that runs on every token passing through the stream - terminates when `true`.
    /// </summary>
    public readonly Predicate<TIn> TerminationFilter;

    public TerminateWhenStage(Predicate<TIn> terminationFilter)
    {
        TerminationFilter = terminationFilter;
        Shape = new FlowShape<TIn, TIn>(In, Out);
    }

    public Inlet<TIn> In { get; } = new Inlet<TIn>("TerminateWhen.In");
    public Outlet<TIn> Out { get; } = new Outlet<TIn>("TerminateWhen.Out");

    public override FlowShape<TIn, TIn> Shape { get; }

    protected override GraphStageLogic CreateLogic(Attributes inheritedAttributes)
    {
        return new TerminateWhenLogic<TIn>(this, inheritedAttributes);
    }
}

/// <summary>
///     Implementation of the terminate-when stage.
/// </summary>
/// <typeparam name="TIn">Type of data travelling through the stream.</typeparam>
internal sealed class TerminateWhenLogic<TIn> : InAndOutGraphStageLogic
{
    private readonly Decider _decider;
    private TerminateWhenStage<TIn> _stage;

    public TerminateWhenLogic(TerminateWhenStage<TIn> stage, Attributes inheritedAttributes) : base(stage.Shape)
    {
        _stage = stage;

        var supervisionStrategy = inheritedAttributes
            .GetAttribute(new ActorAttributes.SupervisionStrategy(null));
        _decider = supervisionStrategy?.Decider ?? Deciders.StoppingDecider;

        SetHandler(_stage.In, this);
        SetHandler(_stage.Out, this);
    }

    public override void PreStart()
    {
        SetKeepGoing(true);
    }

    public override void OnPush()
    {
        try
        {
            var token = Grab(_stage.In);
            
            if (_stage.TerminationFilter(token))
            {
                Push(_stage.Out, token);
                CompleteStage();
            }
            else
            {
                Push(_stage.Out, token);
            }
        }
        catch (Exception ex)
        {
            if (_decider(ex) == Directive.Stop)
                FailStage(ex);
            else
            {
                Pull(_stage.In);
            }
        }
    }


    public override void OnPull()
    {
        Pull(_stage.In);
    }

    public override string ToString()
    {
        return $"TerminateWhen({typeof(TIn)})";
    }
}
