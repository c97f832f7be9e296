<?xml version="1.0" encoding="utf-8"?>
<SPSSchema xmlns="http://spsconsortium.net/schema/SPS.xsd">
  <ProgramName>Tiny Editor</ProgramName>
  <Version>1.0</Version>
  <ReleaseDate>2024-01-15</ReleaseDate>
  <Category>Office</Category>
  <Description>A small text editor</Description>
  <License>Freeware</License>
  <ProgramPublisherName>Tiny Tools</ProgramPublisherName>
  <ProgramPublisherWebSite>http://127.0.0.1/tinytools</ProgramPublisherWebSite>
  <PackerFormat>zip</PackerFormat>
  <MainExeNames>
    <Exe>
      <ExeFullRelativePath>TinyEditor.exe</ExeFullRelativePath>
      <ExeName>Tiny Editor</ExeName>
      <ExeParameters></ExeParameters>
    </Exe>
  </MainExeNames>
  <CleanUpdate>false</CleanUpdate>
  <BuiltInUpdater>false</BuiltInUpdater>
  <DownloadUrl>TinyEditor.zip</DownloadUrl>
  <DownloadSizeKb>1</DownloadSizeKb>
  <SPSPublisherName>Tiny Tools</SPSPublisherName>
</SPSSchema>
