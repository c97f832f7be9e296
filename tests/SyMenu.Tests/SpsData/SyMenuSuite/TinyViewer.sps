<?xml version="1.0" encoding="utf-8"?>
<SPSSchema xmlns="http://spsconsortium.net/schema/SPS.xsd">
  <ProgramName>Tiny Viewer</ProgramName>
  <Version>2.3</Version>
  <ReleaseDate>2024-03-02</ReleaseDate>
  <Category>Graphics</Category>
  <Description>A small image viewer</Description>
  <License>Freeware</License>
  <ProgramPublisherName>Tiny Tools</ProgramPublisherName>
  <PackerFormat>zip</PackerFormat>
  <MainExeNames>
    <Exe>
      <ExeFullRelativePath>TinyViewer.exe</ExeFullRelativePath>
      <ExeName>Tiny Viewer</ExeName>
      <ExeParameters></ExeParameters>
    </Exe>
  </MainExeNames>
  <CleanUpdate>false</CleanUpdate>
  <BuiltInUpdater>false</BuiltInUpdater>
  <DownloadUrl>TinyViewer.zip</DownloadUrl>
  <DownloadSizeKb>1</DownloadSizeKb>
  <SPSPublisherName>Tiny Tools</SPSPublisherName>
</SPSSchema>
