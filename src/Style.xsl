<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/chat">
    <html>
      <head><title><xsl:value-of select="@name"/></title></head>
      <body>
        <xsl:for-each select="message">
          <p>
            <b><xsl:value-of select="sender"/></b> (<xsl:value-of select="date"/>)<br/>
            <xsl:value-of select="text"/>
            <xsl:if test="attach"><br/><i><xsl:value-of select="attach"/></i></xsl:if>
          </p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
