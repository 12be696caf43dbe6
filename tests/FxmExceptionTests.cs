/*
 * Checks that FXM exceptions keep their message and details when thrown and after a DataContract
 * round trip, and that the exception handler forwards entries to the installed logger. A recording
 * logger captures each call as a tuple so tests can inspect level, location, details, message and
 * extra arguments. The handler tests share the handler's static Logger, which each test instance
 * replaces in its constructor.
 */
using MELSALIO.FXM.Exceptions;
using MELSALIO.FXM.Interop.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace MELSALIO.FXM.Exceptions.Tests
{
    public class RecordingLogger : ILogger
    {
        public List<(LoggerLevel Level, string Location, string Details, string Message, object[] Args)> Entries { get; } = new();

        public void LogMessage(LoggerLevel level, string location, string details, string message, params object[] args) =>
            Entries.Add((level, location, details, message, args));
    }

    public class FxmExceptionTests
    {
        [Fact]
        public void ThrownChecksumExceptionKeepsMessageAndDetails()
        {
            // ThrowsAny also accepts subclasses, so the next line checks the exact type.
            var ex = Assert.ThrowsAny<FxmException>(new Action(() => throw new FxmChecksumException("bad sum", "block 3")));
            Assert.IsType<FxmChecksumException>(ex);
            Assert.Equal("bad sum", ex.Message);
            Assert.Equal("block 3", ex.Details);
            // A null details argument is stored as an empty string.
            Assert.Equal("", new FxmChecksumException("bad sum", null).Details);
        }

        [Fact]
        public void DataContractRoundTripKeepsMessageAndDetails()
        {
            foreach (FxmException ex in new[] { new FxmException("m1", "d1"), new FxmChecksumException("m2", "d2") })
            {
                // The serializer is built for the runtime type so the derived exception
                // round-trips as itself.
                var serializer = new DataContractSerializer(ex.GetType());
                using var stream = new MemoryStream();
                serializer.WriteObject(stream, ex);
                // Rewinds the stream; without it ReadObject would start at the end of the written
                // data.
                stream.Position = 0;
                var back = (FxmException)serializer.ReadObject(stream);
                Assert.IsType(ex.GetType(), back);
                Assert.Equal(ex.Message, back.Message);
                Assert.Equal(ex.Details, back.Details);
            }
        }

        [Fact]
        public void WriteLogPassesDetailsAsExtraArgument()
        {
            var ex = Assert.ThrowsAny<FxmException>(new Action(() => throw new FxmException("erase failed", "sector 7")));
            var logger = new RecordingLogger();
            ex.WriteLog(logger);
            // A null logger writes nothing, so exactly one entry is expected.
            ex.WriteLog(null);
            var entry = Assert.Single(logger.Entries);
            Assert.Equal(LoggerLevel.Error, entry.Level);
            Assert.Equal("erase failed", entry.Message);
            // Details carry text naming the method where the exception was thrown, while the
            // exception's own details move into the extra arguments.
            Assert.Contains(nameof(WriteLogPassesDetailsAsExtraArgument), entry.Details);
            Assert.Equal(new object[] { "sector 7" }, entry.Args);
        }
    }

    public class FxmExceptionHandlerTests
    {
        private readonly RecordingLogger logger = new();

        /// <summary>
        /// xUnit builds a new instance for each test, so each one starts with an empty recorder.
        /// </summary>
        public FxmExceptionHandlerTests() => FxmExceptionHandler.Logger = logger;

        [Fact]
        public void LogExceptionWritesEachNestedCause()
        {
            var root = new IOException("port closed");
            FxmExceptionHandler.LogException(new FxmException("outer", "d", new InvalidOperationException("middle", root)));
            // One entry per exception, from the outer one down to the innermost cause; only the
            // first carries the details argument.
            Assert.Equal(new[] { "outer", "middle", "port closed" }, logger.Entries.ConvertAll(e => e.Message));
            Assert.Equal(new object[] { "d" }, logger.Entries[0].Args);
        }

        [Fact]
        public void LogSystemExceptionWritesExceptionAndCause()
        {
            FxmExceptionHandler.LogSystemException(new Exception("outer", new IOException("cause")));
            Assert.Equal(new[] { "outer", "cause" }, logger.Entries.ConvertAll(e => e.Message));
        }

        [Fact]
        public void LogUnexpectedExceptionWritesLocationAndEmptyFields()
        {
            FxmExceptionHandler.LogUnexpectedException("Flasher.Erase", null);
            var entry = Assert.Single(logger.Entries);
            Assert.Equal(("Flasher.Erase", "", ""), (entry.Location, entry.Details, entry.Message));
        }

        [Fact]
        public void NothingIsLoggedWithoutLogger()
        {
            // Clears the recorder installed by the constructor, so the calls below must leave it
            // empty.
            FxmExceptionHandler.Logger = null;
            FxmExceptionHandler.LogException(new FxmException("m", "d"));
            FxmExceptionHandler.LogSystemException(new Exception("m"));
            FxmExceptionHandler.LogUnexpectedException("here", "m");
            Assert.Empty(logger.Entries);
        }
    }
}
