<?xml version="1.0" encoding="ISO-8859-1"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html"/>

  <xsl:template match="/DDS">
    <html>
      <head><title><xsl:value-of select="@name"/></title></head>
      <body>
        <h1><xsl:value-of select="@name"/></h1>
        <p>Version: <xsl:value-of select="@version"/><br/>GUID: <xsl:value-of select="@guid"/></p>
        <xsl:for-each select="FAMILY">
          <h2><xsl:value-of select="@name"/></h2>
          <table border="1">
            <tr><th>Class</th><th>Version</th><th>Type</th><th>Name</th><th>Size</th><th>Comment</th></tr>
            <xsl:for-each select="DEFINITION/MEMBER">
              <tr>
                <td><xsl:value-of select="../@class"/></td>
                <td><xsl:value-of select="../@version"/></td>
                <td><xsl:value-of select="@type"/></td>
                <td><xsl:value-of select="@name"/></td>
                <td><xsl:value-of select="@size"/></td>
                <td><xsl:value-of select="@comment"/></td>
              </tr>
            </xsl:for-each>
          </table>
          <xsl:if test="MESSAGES/MSG">
            <h3>Messages</h3>
            <table border="1">
              <tr><th>Type</th><th>Name</th><th>Comment</th></tr>
              <xsl:for-each select="MESSAGES/MSG">
                <tr>
                  <td><xsl:value-of select="@type"/></td>
                  <td><xsl:value-of select="@name"/></td>
                  <td><xsl:value-of select="@comment"/></td>
                </tr>
              </xsl:for-each>
            </table>
          </xsl:if>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
