<?xml version="1.0" encoding="utf-8"?>
<!-- The two-way compare report: Report.cs writes Rules\Report.xml and turns it into Report\N.html with this sheet. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/Compare">
    <html>
      <head>
        <title><xsl:value-of select="tilte"/></title>
        <style type="text/css">
          table { border-collapse: collapse; font-family: monospace; }
          td, th { border: 1px solid #c0c0c0; padding: 0 4px; white-space: pre; text-align: left; vertical-align: top; }
          tr.DeleteSource td.left { background: pink; color: red; }
          tr.DeleteSource td.right { background: lightgray; }
          tr.AddDestination td.left { background: lightgray; }
          tr.AddDestination td.right { background: lightgreen; color: green; }
          tr.Replace td { background: lightskyblue; color: blue; }
        </style>
      </head>
      <body>
        <h3><xsl:value-of select="tilte"/></h3>
        <table>
          <tr>
            <th><xsl:value-of select="FileName/File1"/></th>
            <th><xsl:value-of select="FileName/File2"/></th>
          </tr>
          <xsl:for-each select="FileCodes/FileCode">
            <tr class="{Status}">
              <td class="left"><xsl:value-of select="Text1"/></td>
              <td class="right"><xsl:value-of select="Text2"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
