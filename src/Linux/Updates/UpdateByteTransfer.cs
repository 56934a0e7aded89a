namespace HotspotObserver.Linux;

/// <summary>Bytes received so far out of the size the release information announces.</summary>
internal readonly record struct UpdateDownloadProgress(long BytesReceived, long TotalBytes);

/// <summary>Copies a package download and reports its progress.</summary>
internal static class UpdateByteTransfer
{
    /// <summary>
    /// Copies input to output, reporting after every block; more bytes than expectedSize stop the
    /// copy, since such a file can never match the release.
    /// </summary>
    internal static async Task CopyAsync(Stream input, Stream output, long expectedSize, IProgress<UpdateDownloadProgress> progress, CancellationToken token)
    {
        byte[] buffer = new byte[81920];
        long received = 0;
        progress.Report(new(0, expectedSize));
        int read;
        while ((read = await input.ReadAsync(buffer, token).ConfigureAwait(false)) > 0)
        {
            received += read;
            if (received > expectedSize) throw new InvalidDataException("The installer is larger than the release information.");
            await output.WriteAsync(buffer.AsMemory(0, read), token).ConfigureAwait(false);
            progress.Report(new(received, expectedSize));
        }
        await output.FlushAsync(token).ConfigureAwait(false);
    }
}
