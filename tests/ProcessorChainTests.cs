/*
 * Checks how linked processors run. Generation chains join each segment's barcode text. Analysis
 * and verification chains stop at the first failing segment and return that segment's result, or
 * the last segment's result when every segment passes. The Chain helper links an array from head
 * to tail with SetNext and returns the head. The test subclasses count their runs, so the tests
 * can prove that no segment after a failure ran. Segments share values through ProcessorKey, and a
 * later segment reads them with GetAsync.
 */
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Implements;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Models;
using TALDAREN.Plugin.BarcodeManagement.Abstractions.Processors;
using Volo.Abp.Data;

namespace Tests;

public class ProcessorChainTests
{
    [Fact]
    public async Task Generation_joins_the_segment_texts()
    {
        var result = await Chain(Segment.Text("AB"), Segment.Text("01")).IterateProcessAsync();

        // The joined result carries a null message, although each segment returned string.Empty.
        Assert.Equal((true, null!, "AB01"), result);
    }

    [Fact]
    public async Task Generation_returns_the_failing_segment_and_runs_none_after_it()
    {
        var after = Segment.Text("ZZ");

        var result = await Chain(Segment.Text("AB"), new Segment(_ => Task.FromResult((false, "bad", "X"))), after).IterateProcessAsync();

        // The failing segment's own tuple comes back as it is, not "ABX", so text from segments
        // that already passed is dropped.
        Assert.Equal((false, "bad", "X"), result);
        Assert.Equal(0, after.Runs);
    }

    [Fact]
    public async Task A_keyed_segment_hands_its_text_on_past_the_template_segment()
    {
        // The reader gets the text that the first segment stored under "Prefix" and adds "-".
        var reader = new Segment(async self => (true, string.Empty, await self.Read<string>("Prefix") + "-"));

        var result = await Chain(Segment.Text("AB", "Prefix"), new MyGenerationProcessor(new BarcodeGenerationDetailModel()), reader).IterateProcessAsync();

        // Trace: "AB" from the keyed segment, nothing from the template segment built with an
        // empty model, then "AB-" from the reader, which joins to "ABAB-".
        Assert.Equal((true, null!, "ABAB-"), result);
    }

    [Fact]
    public async Task A_key_that_no_segment_stored_reads_as_the_default()
    {
        // A key that was never stored reads as default(T): 0 for int and null for string, which
        // the ?? turns into "null".
        var reader = new Segment(async self => (true, string.Empty, $"{await self.Read<int>("none")}{await self.Read<string>("none") ?? "null"}"));

        // A single unlinked segment is a whole chain of its own.
        Assert.Equal("0null", (await reader.IterateProcessAsync()).Barcode);
    }

    [Fact]
    public async Task Analysis_stops_at_the_first_failing_segment()
    {
        var after = new Analysis(true, "c");

        var result = await Chain<(bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details)>(new Analysis(true, "a"), new Analysis(false, "b"), after).IterateProcessAsync();

        Assert.False(result.Status);
        Assert.Equal("b", result.Msg);
        // Details holds only the failing segment's entry. The earlier passing segment's ("a",
        // "BC", 1) is not carried into the result.
        Assert.Equal([("b", "BC", 1)], result.Details);
        Assert.Equal(0, after.Runs);
    }

    [Fact]
    public async Task Verification_stops_at_the_first_failing_segment()
    {
        var after = new Verification(true, "c");

        var result = await Chain<(bool, string)>(new Verification(true, "a"), new Verification(false, "b"), after).IterateProcessAsync();

        Assert.Equal((false, "b"), result);
        Assert.Equal(0, after.Runs);
    }

    [Fact]
    public async Task When_all_pass_the_last_segments_result_is_returned()
    {
        var result = await Chain<(bool, string)>(new Verification(true, "a"), new Verification(true, "b")).IterateProcessAsync();

        Assert.Equal((true, "b"), result);
    }

    private static Processor<T> Chain<T>(params Processor<T>[] processors)
    {
        // The loop stops one short of the end, so the last processor keeps no next. The array
        // needs at least one processor, or processors[0] throws.
        for (var i = 0; i < processors.Length - 1; i++)
        {
            processors[i].SetNext(processors[i + 1]);
        }
        return processors[0];
    }

    private class Segment(Func<Segment, Task<(bool Status, string Msg, string Barcode)>> process) : GenerationProcessor<ExtraPropertyDictionary>
    {
        public int Runs { get; private set; }

        /// <summary>
        /// With no key, the segment's text is not stored for later segments.
        /// </summary>
        public static Segment Text(string text, string? key = null) => new(_ => Task.FromResult((true, string.Empty, text))) { ProcessorKey = key };

        /// <summary>
        /// Exposes the protected GetAsync so a test lambda can read values stored by earlier
        /// segments.
        /// </summary>
        public Task<T?> Read<T>(string key) => GetAsync<T>(key);

        protected override Task<(bool Status, string Msg, string Barcode)> ProcessAsync(ExtraPropertyDictionary? segment)
        {
            // Counted before the delegate runs, so a segment that fails still counts as run.
            Runs++;
            return process(this);
        }
    }

    private class Analysis(bool status, string rule) : AnalysisProcessor<string>(rule, "BC", false, [])
    {
        public int Runs { get; private set; }

        protected override Task<(bool Status, string Msg, List<(string SegmentName, string SegmentContent, int Digit)> Details)> ProcessAsync(string rule, string barcode, bool refer, IEnumerable<BarcodeAnalysisDetailModel> references)
        {
            Runs++;
            // Echoes the rule as the message and gives one detail row: the rule, the fixed barcode
            // "BC" and digit 1.
            return Task.FromResult((status, rule, new List<(string, string, int)> { (rule, barcode, 1) }));
        }
    }

    private class Verification(bool status, string part) : VerificationProcessor<string>(part, "BC")
    {
        public int Runs { get; private set; }

        protected override Task<(bool Status, string Msg)> ProcessAsync(string part, string barcode)
        {
            Runs++;
            return Task.FromResult((status, part));
        }
    }
}
